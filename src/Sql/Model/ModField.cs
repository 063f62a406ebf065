/*
 * One column of a table, as `desc <table>` lists it: its name and its type.
 */
namespace Sql.Model
{
    public class ModField
    {
        /// <summary>
        /// 字段
        /// </summary>
        public string Field { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }
    }
}
