/*
 * Declares a mutable class made only of public auto-properties, with no logic or validation, so
 * every value stays at its type default (0 for int, null for string) until a caller sets it.
 */
namespace nameSpace
{
    /// <summary>
    /// Because no constructor is declared, the implicit parameterless one lets code create an empty
    /// instance and then fill properties one at a time.
    /// </summary>
    public class org_user
    {
        public int user_identityID { get; set; }
        public string user_id { get; set; }
        public string user_account { get; set; }
        public string user_password { get; set; }
        public string user_code { get; set; }
        public int user_maxfolderszie { get; set; }
        public string user_email { get; set; }
        public string user_lang { get; set; }
        public int user_personalfolderid { get; set; }
        public string user_name { get; set; }
        public int user_gender { get; set; }
        public int user_role { get; set; }
        /// <summary>
        /// Date-like values such as this one are stored as plain strings, so no format or range is
        /// checked and callers must parse them themselves.
        /// </summary>
        public string user_birthday { get; set; }
        public string user_telephone { get; set; }
        public string user_mobile { get; set; }
        public int user_enablepersonfolder { get; set; }
        public int user_status { get; set; }
        public string user_fax { get; set; }
        public string user_expirationTime { get; set; }
        public string user_creatorId { get; set; }
        public string user_createTime { get; set; }
        public string user_changeTime { get; set; }
        public string user_enableTime { get; set; }
        public string user_mainpid { get; set; }
        public string user_maindid { get; set; }
        public string user_passwordChangeTime { get; set; }
        public int user_origin { get; set; }
        public int user_signed { get; set; }
        /// <summary>
        /// Starts at 0, and nothing in this class changes it.
        /// </summary>
        public int user_passwordWrongCount { get; set; }
        public string user_thirdPartId { get; set; }
        public string user_remark { get; set; }
        public int user_seclevel { get; set; }
        public string user_avatartime { get; set; }
        public string user_secretkey { get; set; }
        /// <summary>
        /// No rule ties this value to user_secretkey, so either can be set without the other.
        /// </summary>
        public int user_gastatus { get; set; }
    }
}
