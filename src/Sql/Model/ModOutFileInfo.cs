/*
 * Holds an output layout name together with the list of fields that make up that layout.
 */
using System.Collections.Generic;

namespace Sql.Model
{
    public class ModOutFileInfo
    {
        /// <summary>
        /// 输出的布局的名称
        /// </summary>
        public string dtName { get; set; }
        public List<ModField> modFieldList { get; set; }

        public ModOutFileInfo()
        {
        }
    }
}
