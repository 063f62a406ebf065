using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Sql
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// 应用
        /// </summary>
        private static readonly string application = "MySql";
        /// <summary>
        /// 连接字符串
        /// </summary>
        private static string _connectionStr;

        /// <summary>
        /// 输出的文件夹
        /// </summary>
        private static string _outDayFolder;

        private Sql.Common.MySqlHelper mySqlHelper;
        private List<Model.ModField> modFields;

        public Form1()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            timer1.Interval = 1000;
            timer1.Start();
            toolTip1.SetToolTip(label5, $"实体类的namespace");
            toolTip1.SetToolTip(strNamespace, $"实体类的namespace");
            string serverInfoTxtPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "serverInfo");
            string userData = "";
            if (File.Exists(serverInfoTxtPath))
            {
                List<string> objReturn = GetUserData(serverInfoTxtPath);
                userData = string.Join("", objReturn.ToArray());
                if (!string.IsNullOrEmpty(userData))
                {
                    var modServerInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<Model.ModServerInfo>(userData);
                    strIP.Text = modServerInfo.strIP;
                    strPort.Text = modServerInfo.strPort;
                    strUserid.Text = modServerInfo.strUserid;
                    strPassword.Text = modServerInfo.strPassword;
                    _connectionStr = $"server={modServerInfo.strIP};port={modServerInfo.strPort};userid={modServerInfo.strUserid};password={modServerInfo.strPassword};".Replace("{", "{{").Replace("}", "}}") + "{0}";
                    string connectionStringStrText = string.Format(_connectionStr, "");
                    connectionString.Text = connectionStringStrText;
                    mySqlHelper = new Sql.Common.MySqlHelper(connectionStringStrText);
                    connectionString.Enabled = true;
                    bdList.Enabled = true;
                }
            }
        }

        private void btn_connectDB_Click(object sender, EventArgs e)
        {

            string strTimestamp = Common.Common.GetTimeStamp();
            bdList.Items.Clear();


            var modServerInfo = new Model.ModServerInfo { strIP = strIP.Text, strPort = strPort.Text, strUserid = strUserid.Text, strPassword = strPassword.Text };
            _connectionStr = $"server={modServerInfo.strIP};port={modServerInfo.strPort};userid={modServerInfo.strUserid};password={modServerInfo.strPassword};".Replace("{", "{{").Replace("}", "}}") + "{0}";
            string connectionStringStrText = string.Format(_connectionStr, "");
            connectionString.Text = connectionStringStrText;
            mySqlHelper = new Sql.Common.MySqlHelper(connectionStringStrText);
            if (GetDBList(strTimestamp))
            {
                connectionString.Enabled = true;
                bdList.Enabled = true;

                string serverInfoTxtPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "serverInfo");
                CreateCSFile(serverInfoTxtPath, Newtonsoft.Json.JsonConvert.SerializeObject(modServerInfo), strTimestamp);
            }

        }

        #region listBox1

        /// <summary>
        /// 获取数据库，下拉列表
        /// </summary>
        /// <param name="strTimestamp"></param>
        /// <returns></returns>
        public bool GetDBList(string strTimestamp = "")
        {
            bool isOK = false;
            try
            {
                Common.Logger.Info(application, $"SetDataToInsight，strTimestamp：{strTimestamp}", strTimestamp);
                string strConnText = $"SELECT SCHEMA_NAME AS `Database` FROM INFORMATION_SCHEMA.SCHEMATA;";
                DataTable dt = mySqlHelper.GetDataTable(strConnText, strTimestamp);
                if (dt == null)
                {
                    Common.Logger.Info(application, $"GetTypeInfo，GetDataTable，dt == null", strTimestamp);
                }
                else
                {
                    if (dt.Rows.Count.Equals(0))
                    {
                        Common.Logger.Info(application, $"GetDBList，GetDataTable，dt.Rows.Count：", strTimestamp);
                    }
                    else
                    {
                        Common.Logger.Info(application, $"GetDBList，dt.Rows.Count：{dt.Rows.Count}", strTimestamp);

                        foreach (DataRow dr in dt.Rows)
                        {
                            var str = dr[0];
                            bdList.Items.Add(str);
                        }
                    }
                    isOK = true;
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Error(application, $"GetDBList，error....", ex, strTimestamp);
            }
            return isOK;
        }

        /// <summary>
        /// 获取数据表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_dtList_Click(object sender, EventArgs e)
        {
            string strTimestamp = Common.Common.GetTimeStamp();
            if (bdList.SelectedItem == null)
            {
                MessageBox.Show("请先选中目标数据库");
                return;
            }

            string objSelected = bdList.SelectedItem.ToString();//下拉框选择的。

            string connectionStringStrText = $"database={objSelected};";
            string tempConnectionStr = string.Format(_connectionStr, connectionStringStrText);
            connectionString.Text = tempConnectionStr;
            mySqlHelper = new Sql.Common.MySqlHelper(tempConnectionStr);
            dtList.Items.Clear();
            fdListView.Items.Clear();
            GetDTList(objSelected, strTimestamp);
        }
        private void bdList_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strTimestamp = Common.Common.GetTimeStamp();
            if (bdList.SelectedItem == null)
            {
                MessageBox.Show("请先选中目标数据库");
                return;
            }

            string objSelected = bdList.SelectedItem.ToString();//下拉框选择的。

            string connectionStringStrText = $"database={objSelected};";
            string tempConnectionStr = string.Format(_connectionStr, connectionStringStrText);
            connectionString.Text = tempConnectionStr;
            mySqlHelper = new Sql.Common.MySqlHelper(tempConnectionStr);
            dtList.Items.Clear();
            if (GetDTList(objSelected, strTimestamp))
            {
                dtList.Enabled = true;
                btn_fdfile.Enabled = true;
                btn_openOutFolder.Enabled = false;
                //绑定数据表列表，重置checkbok
                foreach (CheckBox cb in groupCheckBox.Controls)
                {
                    cb.Checked = false;
                    cb.Enabled = true;
                }
            }
        }
        /// <summary>
        /// 获取数据表
        /// </summary>
        /// <param name="objSelected"></param>
        /// <param name="strTimestamp"></param>
        /// <returns></returns>
        public bool GetDTList(string objSelected, string strTimestamp = "")
        {
            bool isOK = false;
            try
            {
                Common.Logger.Info(application, $"SetDataToInsight，strTimestamp：{strTimestamp}", strTimestamp);
                string strConnText = $"SELECT TABLE_NAME FROM information_schema.`TABLES` WHERE TABLE_SCHEMA = '{(global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(objSelected ?? ""))}';";
                DataTable dt = mySqlHelper.GetDataTable(strConnText, strTimestamp);
                if (dt == null)
                {
                    Common.Logger.Info(application, $"GetDTList，GetDataTable，dt == null", strTimestamp);
                }
                else
                {
                    if (dt.Rows.Count.Equals(0))
                    {
                        Common.Logger.Info(application, $"GetDTList，GetDataTable，dt.Rows.Count：", strTimestamp);
                    }
                    else
                    {
                        Common.Logger.Info(application, $"GetDTList，dt.Rows.Count：{dt.Rows.Count}", strTimestamp);

                        foreach (DataRow dr in dt.Rows)
                        {
                            var str = dr[0];
                            dtList.Items.Add(str);
                        }
                    }
                    isOK = true;
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Error(application, $"GetDTList，error....", ex, strTimestamp);
            }

            return isOK;
        }

        #endregion

        #region listBox2

        /// <summary>
        /// 获取字段列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_fieldList_Click(object sender, EventArgs e)
        {
            string strTimestamp = Common.Common.GetTimeStamp();
            if (dtList.SelectedItem == null)
            {
                MessageBox.Show("请先选中目标数据表", "友情提示");
                return;
            }

            string objSelected = dtList.SelectedItem.ToString();//下拉框选择的。

            fdListView.Items.Clear();
            GetFieldListView(objSelected, strTimestamp);
        }
        private void dtList_SelectedIndexChanged(object sender, EventArgs e)
        {
            string strTimestamp = Common.Common.GetTimeStamp();
            if (dtList.SelectedItem == null)
            {
                MessageBox.Show("请先选中目标数据表");
                return;
            }
            fdListView.Items.Clear();
            fdListView.Enabled = true;
            btn_fdfile.Enabled = true;
            GetFieldListView(dtList.SelectedItem.ToString(), strTimestamp);
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtcheckBox_all_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                foreach (CheckBox c in (sender as CheckBox).Parent.Controls)
                {
                    if (c != sender)
                    {
                        c.Checked = false;
                    }
                }
                //设置复选框全部选中
                for (int i = 0; i < dtList.Items.Count; i++)
                {
                    dtList.SetItemChecked(i, true);
                }
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtcheckBox_cancel_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                foreach (CheckBox c in (sender as CheckBox).Parent.Controls)
                {
                    if (c != sender)
                    {
                        c.Checked = false;
                    }
                }
                //设置复选框全部取消
                for (int i = 0; i < dtList.Items.Count; i++)
                {
                    dtList.SetItemChecked(i, false);
                }
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtcheckBox_inverse_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).Checked)
            {
                foreach (CheckBox c in (sender as CheckBox).Parent.Controls)
                {
                    if (c != sender)
                    {
                        c.Checked = false;
                    }
                }
                //复选框反选
                for (int i = 0; i < dtList.Items.Count; i++)
                {
                    if (dtList.GetItemChecked(i))
                    {
                        dtList.SetItemChecked(i, false);

                    }
                    else
                    {
                        dtList.SetItemChecked(i, true);
                    }

                }
            }
        }

        /// <summary>
        /// 导出CS类
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_fdfile_Click(object sender, EventArgs e)
        {
            string strTimestamp = Common.Common.GetTimeStamp();
            if (dtList.CheckedItems.Count == 0)
            {
                MessageBox.Show("请先选中目标数据表", "友情提示");
                return;
            }
            if (string.IsNullOrEmpty(strNamespace.Text))
            {
                MessageBox.Show("请输入实体类的namespace值!", "友情提示");
                return;
            }
            var objSelecteds = new List<string>();
            foreach (var item in dtList.CheckedItems)
            {
                objSelecteds.Add(item.ToString());
            }

            var dbHelper = mySqlHelper;
            string dbName = bdList.SelectedItem?.ToString();
            Task.Run(() => GetAllDTFields(objSelecteds, dbHelper, dbName, strTimestamp));
        }
        /// <summary>
        /// 获取字段列表
        /// </summary>
        /// <param name="objSelected"></param>
        /// <param name="strTimestamp"></param>
        /// <returns></returns>
        public Common.ExtResult GetFieldListView(string objSelected, string strTimestamp = "")
        {
            Common.ExtResult extResult = new Common.ExtResult();

            try
            {
                Common.Logger.Info(application, $"GetFieldListView，strTimestamp：{strTimestamp}", strTimestamp);
                string strConnText = $"desc `{(objSelected ?? "").Replace("`", "``")}`;";
                DataTable dt = mySqlHelper.GetDataTable(strConnText, strTimestamp);
                if (dt == null)
                {
                    Common.Logger.Info(application, $"GetFieldListView，GetDataTable，dt == null", strTimestamp);
                }
                else
                {
                    if (dt.Rows.Count.Equals(0))
                    {
                        Common.Logger.Info(application, $"GetFieldListView，GetDataTable，dt.Rows.Count：", strTimestamp);
                    }
                    else
                    {
                        Common.Logger.Info(application, $"GetFieldListView，dt.Rows.Count：{dt.Rows.Count}", strTimestamp);

                        modFields = new List<Model.ModField>();

                        if (fdListView.Columns.Count.Equals(0))
                        {
                            ColumnHeader[] columns = {
                                                        new ColumnHeader(){ Name = "field", Text = "field", DisplayIndex = 0, Width = 150, TextAlign = HorizontalAlignment.Center },

                                                        new ColumnHeader(){ Name = "type", Text = "type", DisplayIndex = 1, Width = 100, TextAlign = HorizontalAlignment.Center },
                                                     };
                            fdListView.Columns.AddRange(columns);
                        }


                        foreach (DataRow dr in dt.Rows)
                        {
                            fdListView.Items.Add(new ListViewItem(new string[] { dr[0].ToString(), dr[1].ToString() }));
                        }
                    }

                    extResult.resBool = true;
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Error(application, $"GetFieldListView，error....", ex, strTimestamp);
            }

            return extResult;
        }

        /// <summary>
        /// 获取所有数据表，相关字段
        /// </summary>
        /// <param name="objSelecteds"></param>
        /// <param name="dbHelper"></param>
        /// <param name="dbName"></param>
        /// <param name="strTimestamp"></param>
        /// <returns></returns>
        public bool GetAllDTFields(List<string> objSelecteds, Sql.Common.MySqlHelper dbHelper, string dbName, string strTimestamp = "")
        {
            bool isOK = false;

            try
            {
                Common.Logger.Info(application, $"GetFieldListView，strTimestamp：{strTimestamp}", strTimestamp);
                var modOutFileInfos = new List<Model.ModOutFileInfo>();
                foreach (string objSelected in objSelecteds)
                {
                    string strConnText = $"desc `{(objSelected ?? "").Replace("`", "``")}`;";
                    DataTable dt = dbHelper.GetDataTable(strConnText, strTimestamp);
                    if (dt == null)
                    {
                        Common.Logger.Info(application, $"GetFieldListView，GetDataTable，dt == null", strTimestamp);
                        continue;
                    }
                    if (dt.Rows.Count.Equals(0))
                    {
                        Common.Logger.Info(application, $"GetFieldListView，GetDataTable，dt.Rows.Count：", strTimestamp);
                        continue;
                    }

                    Common.Logger.Info(application, $"GetFieldListView，dt.Rows.Count：{dt.Rows.Count}", strTimestamp);

                    var modFieldList = new List<Model.ModField>();
                    foreach (DataRow dr in dt.Rows)
                    {
                        var modField = new Model.ModField();
                        modField = (Model.ModField)ConvertRowToModel(modField, dr, strTimestamp);
                        modFieldList.Add(modField);
                    }
                    modOutFileInfos.Add(new Model.ModOutFileInfo { dtName = objSelected, modFieldList = modFieldList });
                }

                isOK = CreateFields(modOutFileInfos, dbName, strTimestamp);
                MessageBox.Show($"操作，完成！");
                btn_openOutFolder.Enabled = true;
            }
            catch (Exception ex)
            {
                Common.Logger.Error(application, $"GetFieldListView，error....", ex, strTimestamp);
            }

            return isOK;
        }

        /// <summary>
        /// 创建所有数据表，相关字段cs类
        /// </summary>
        /// <param name="modOutFileInfos"></param>
        /// <param name="dbName"></param>
        /// <param name="strTimestamp"></param>
        /// <returns></returns>
        public bool CreateFields(List<Model.ModOutFileInfo> modOutFileInfos, string dbName, string strTimestamp = "")
        {
            bool isOK = false;

            try
            {
                Common.Logger.Info(application, $"CreateFields...", strTimestamp);
                foreach (var modOutFileInfo in modOutFileInfos)
                {
                    string dtName = modOutFileInfo.dtName;
                    var modFieldList = modOutFileInfo.modFieldList;
                    string csContentModel = "using System;\r\nusing System.Collections.Generic;\r\nusing System.Linq;\r\nusing System.Text;\r\nusing System.Threading.Tasks;\r\n\r\nnamespace {0}\r\n{{\r\n    public class {1}\r\n    {{ \r\n    {2}    \r\n    }}\r\n}}";

                    StringBuilder sbCreateFields = new StringBuilder();
                    foreach (var modField in modFieldList)
                    {
                        string str = modField.Field;
                        string strType = "string";
                        if (modField.Type.ToLower().Contains("int"))
                        {
                            strType = "int";
                        }
                        if (!string.IsNullOrEmpty(str))
                        {
                            sbCreateFields.Append($"\r\n        /// <summary>\r\n        /// {modField.Field} \r\n        /// </summary>\r\n        public {strType} {modField.Field} {{ get; set; }}\r\n");
                        }
                    }
                    csContentModel = string.Format(csContentModel, strNamespace.Text, dtName, sbCreateFields.ToString());
                    Common.Logger.Info(application, $"CreateFields，strCS:{csContentModel}", strTimestamp);

                    string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outFolder", "files", DateTime.Now.ToString("yyyyMMdd"), dbName, $"{dtName}.cs");

                    if (CreateCSFile(filePath, csContentModel, strTimestamp))
                    {
                        Common.Logger.Info(application, $"CreateFields，CreateCSFile：成功，filePath：{filePath}", strTimestamp);
                    }
                    else
                    {
                        Common.Logger.Info(application, $"CreateFields，CreateCSFile：失败...", strTimestamp);
                    }




                }
                isOK = true;
            }
            catch (Exception ex)
            {
                Common.Logger.Error(application, $"CreateFields，error....", ex, strTimestamp);
            }

            return isOK;
        }

        /// <summary>
        /// 获取数据表，相关字段cs类
        /// </summary>
        /// <param name="strTimestamp"></param>
        /// <returns></returns>
        public Common.ExtResult CreateField(string strTimestamp = "")
        {
            Common.ExtResult extResult = new Common.ExtResult();

            try
            {
                Common.Logger.Info(application, $"CreateField，strTimestamp：{strTimestamp}", strTimestamp);
                string csContentModel = "using System;\r\nusing System.Collections.Generic;\r\nusing System.Linq;\r\nusing System.Text;\r\nusing System.Threading.Tasks;\r\n\r\nnamespace {0}\r\n{{\r\n    public class {1}\r\n    {{ \r\n    {2}    \r\n    }}\r\n}}";

                StringBuilder sbCreateFields = new StringBuilder();
                foreach (var modField in modFields)
                {
                    string str = modField.Field;
                    string strType = "string";
                    if (modField.Type.ToLower().Contains("int"))
                    {
                        strType = "int";
                    }
                    if (!string.IsNullOrEmpty(str))
                    {
                        sbCreateFields.Append($"\r\n        /// <summary>\r\n        /// {modField.Field} \r\n        /// </summary>\r\n        public {strType} {modField.Field} {{ get; set; }}\r\n");
                    }
                }
                csContentModel = string.Format(csContentModel, "nameSpace", dtList.SelectedItem.ToString(), sbCreateFields.ToString());
                Common.Logger.Info(application, $"CreateField，strCS:{csContentModel}", strTimestamp);

                string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outFolder", "files", DateTime.Now.ToString("yyyyMMdd"), $"{dtList.SelectedItem.ToString()}.cs");

                if (CreateCSFile(filePath, csContentModel, strTimestamp))
                {
                    Common.Logger.Info(application, $"CreateField，CreateCSFile：成功，filePath：{filePath}", strTimestamp);
                    MessageBox.Show($"生产文件，成功！");
                    btn_openOutFolder.Enabled = true;
                }
                else
                {
                    Common.Logger.Info(application, $"CreateField，CreateCSFile：失败...", strTimestamp);
                    MessageBox.Show($"生产文件，失败！");
                }

            }
            catch (Exception ex)
            {
                Common.Logger.Error(application, $"CreateField，error....", ex, strTimestamp);
            }

            return extResult;
        }
        /// <summary>
        /// 读取文件
        /// </summary>
        /// <param name="Path"></param>
        /// <returns></returns>
        public List<string> GetUserData(string Path, string strTimestamp = "")
        {
            List<string> lists = new List<string>();

            try
            {
                using (StreamReader sr = new StreamReader(Path, Encoding.UTF8))
                {
                    string lineValue = "";
                    while ((lineValue = sr.ReadLine()) != null)
                    {
                        lists.Add(lineValue);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Error(application, $"GetUserData,Error...", ex, strTimestamp);
            }

            return lists;
        }
        /// <summary>
        /// 创建CS文件
        /// </summary>
        /// <param name="outFilePath"></param>
        /// <param name="strContent"></param>
        public bool CreateCSFile(string outFilePath, string strContent, string strTimestamp = "")
        {
            bool isOK = false;
            try
            {
                _outDayFolder = Path.GetDirectoryName(outFilePath);
                if (!Directory.Exists(_outDayFolder))
                    Directory.CreateDirectory(_outDayFolder);


                FileStream fs1 = new FileStream(outFilePath, FileMode.Create, FileAccess.ReadWrite);

                using (StreamWriter sw = new StreamWriter(fs1))
                {
                    sw.WriteLine(strContent);
                }

                isOK = true;
            }
            catch (Exception ex)
            {
                Common.Logger.Error(application, $"CreateCSFile,Error...", ex, strTimestamp);
            }
            return isOK;
        }

        public object ConvertRowToModel(object obj, DataRow dr, string strTimestamp = "")
        {
            try
            {
                if (dr == null)
                {
                    Common.Logger.Info(application, $"ConvertRowToModel,dr == null", strTimestamp);
                }
                else
                {
                    //加载实体对象的属性名称到集合中
                    for (int i = 0; i < dr.Table.Columns.Count; i++)
                    {
                        PropertyInfo propertyInfo = obj.GetType().GetProperty(dr.Table.Columns[i].ColumnName);
                        if (propertyInfo != null && dr[i] != DBNull.Value)
                            propertyInfo.SetValue(obj, Convert.ChangeType(dr[i], propertyInfo.PropertyType), null);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.Logger.Error(application, $"ConvertRowToModel,Error", ex, strTimestamp);
            }

            return obj;
        }

        #endregion

        private void fdList_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 打开文件夹路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_openOutFolder_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_outDayFolder))
            {
                return;
            }
            System.Diagnostics.Process.Start("explorer.exe", _outDayFolder);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Interval = 1000;
            timer1.Enabled = false;
            TimerPrt.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            timer1.Enabled = true;
        }

        /// <summary>
        /// 鼠标 - 滑过
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void prtLabel_MouseEnter(object sender, EventArgs e)
        {
            prtLabel.ForeColor = Color.Blue;
            toolTip1.SetToolTip(prtLabel, "点我试试...");
        }
        /// <summary>
        /// 鼠标 - 离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void prtLabel_MouseLeave(object sender, EventArgs e)
        {
            prtLabel.ForeColor = Color.Red;
        }

        private void TimerPrt_MouseEnter(object sender, EventArgs e)
        {
            TimerPrt.ForeColor = Color.Blue;
            TimerPrt.Text = "好好学习，天天向上...";
            timer1.Enabled = false;
        }

        private void TimerPrt_MouseLeave(object sender, EventArgs e)
        {
            TimerPrt.ForeColor = Color.Black;
            timer1.Enabled = true;
            TimerPrt.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void label5_MouseEnter(object sender, EventArgs e)
        {
            label5.ForeColor = Color.Red;
        }

        private void label5_MouseLeave(object sender, EventArgs e)
        {
            label5.ForeColor = Color.Black;
        }

    }
}
