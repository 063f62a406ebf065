namespace Sql.Model
{
    /// <summary>
    /// 服务器 信息
    /// </summary>
    class ModServerInfo
    {
        /// <summary>
        /// IP 地址
        /// </summary>
        public string strIP { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public string strPort { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string strUserid { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public string strPassword { get; set; }
    }
}
