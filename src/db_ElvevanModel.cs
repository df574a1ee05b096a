/*
 * Defines the entity classes that type the context's DbSets: plain classes whose auto-properties
 * receive the column values when EF reads a row and supply them when it saves. Nullable<int>,
 * Nullable<bool> and Nullable<DateTime> properties read as null for an empty column. Plain int
 * properties such as Sys_User.CityID never do, and start at 0 on a new object. Only News adds
 * behaviour, decoding HTML entities in its title and content whenever they are assigned, whether
 * by EF while loading a row or by the program's own code.
 */
namespace Model
{
    using System;
    using System.Web;
    
    /// <summary>
    /// Every property except M_ID is nullable or a string, so a row may come back with PID,
    /// Sys_order, Sys_CoID or MenuState null. Code that sorts or filters on them must handle null
    /// rather than assume 0.
    /// </summary>
    public class Menu
    {
        public int M_ID { get; set; }
        public Nullable<int> PID { get; set; }
        public string MenuName { get; set; }
        public string ENMenuName { get; set; }
        public Nullable<int> Sys_order { get; set; }
        public Nullable<int> Sys_CoID { get; set; }
        public Nullable<int> MenuState { get; set; }
        public string Url { get; set; }
    }
    
    /// <summary>
    /// Keeps its article text decoded: the two properties below run HtmlDecode on every assignment,
    /// while all other properties pass values through unchanged.
    /// </summary>
    public class News
    {
        public News()
        {
            NewsTitle = HttpUtility.HtmlDecode(NewsTitle);
            NewsContent = HttpUtility.HtmlDecode(NewsContent);
        }
    
        public int NewsID { get; set; }
        /// <summary>
        /// Backing fields for the two decoded properties; any code inside the class that writes
        /// these fields directly bypasses the decoding.
        /// </summary>
        private string newsTitle, newsContent;
        /// <summary>
        /// Every assignment stores the decoded form, e.g. "Tom &amp;amp; Jerry" is kept as "Tom
        /// &amp; Jerry", and that decoded text is what EF reads back when saving. Decoding runs
        /// again on each set, so a doubly encoded "&amp;amp;lt;b&amp;amp;gt;" becomes
        /// "&amp;lt;b&amp;gt;" on the first set and "&lt;b&gt;" if that result is assigned back.
        /// </summary>
        public string NewsTitle { get { return newsTitle; } set { newsTitle = HttpUtility.HtmlDecode(value); } }
        /// <summary>
        /// Same decoding as NewsTitle, applied to the body, so content stored as entity-encoded
        /// HTML comes out of the getter as markup: "&amp;lt;p&amp;gt;Hi&amp;lt;/p&amp;gt;" reads as
        /// "&lt;p&gt;Hi&lt;/p&gt;".
        /// </summary>
        public string NewsContent { get { return newsContent; } set { newsContent = HttpUtility.HtmlDecode(value); } }
        public Nullable<System.DateTime> NewsAddTime { get; set; }
        public Nullable<int> TypeID { get; set; }
        public string NewsAccess { get; set; }
        public Nullable<int> NewsState { get; set; }
        public Nullable<int> Sys_order { get; set; }
        public Nullable<int> Sys_CoID { get; set; }
        public Nullable<int> NewsNum { get; set; }
        public string NewsTags { get; set; }
        public string NewsAuthor { get; set; }
        public string Image { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public Nullable<int> IsTop { get; set; }
        public string Email { get; set; }
        public string Address { get; set; }
        public Nullable<System.DateTime> LastUpdateTime { get; set; }
        public Nullable<int> CityID { get; set; }
        /// <summary>
        /// These three SEO strings are properties of the News row itself, separate from the rows of
        /// the SEO class, and are not decoded.
        /// </summary>
        public string SEOTitle { get; set; }
        public string SEOKeywords { get; set; }
        public string SEODescription { get; set; }
    }
    
    /// <summary>
    /// Title, Keywords and Description are plain strings with no decoding, unlike the two News text
    /// properties.
    /// </summary>
    public class SEO
    {
        public int ID { get; set; }
        public Nullable<int> State { get; set; }
        public Nullable<int> Cid { get; set; }
        public string Title { get; set; }
        public string Keywords { get; set; }
        public string Description { get; set; }
        public Nullable<System.DateTime> AddTime { get; set; }
        public Nullable<int> Sys_order { get; set; }
        public Nullable<int> Sys_CoID { get; set; }
    }
    
    public class Sys_City
    {
        public int CityID { get; set; }
        public Nullable<int> CityPid { get; set; }
        public string CityName { get; set; }
        public Nullable<int> Sys_order { get; set; }
        public Nullable<int> Sys_CoID { get; set; }
        public string CityEn { get; set; }
    }
    
    /// <summary>
    /// CoFoState is Nullable&lt;bool&gt;, so it has three states: true, false, or null for an empty
    /// column. A test such as CoFoState == true treats null the same as false.
    /// </summary>
    public class Sys_CoFo
    {
        public int CoFoID { get; set; }
        public Nullable<int> CoID { get; set; }
        public string CoFoTable { get; set; }
        public string CoFoName { get; set; }
        public string CoFoExp { get; set; }
        public Nullable<int> CoFoForm { get; set; }
        public Nullable<int> CoFoOrder { get; set; }
        public Nullable<int> CoFoWide { get; set; }
        public Nullable<int> CoFoHigh { get; set; }
        public string CoFoExa { get; set; }
        public Nullable<bool> CoFoState { get; set; }
    }
    
    /// <summary>
    /// CoState is a string, unlike the Nullable&lt;int&gt; MenuState and NewsState, so filters on
    /// it compare text, e.g. "1" rather than 1.
    /// </summary>
    public class Sys_Column
    {
        public int CoID { get; set; }
        public Nullable<int> ParentID { get; set; }
        public string CoName { get; set; }
        public string CoState { get; set; }
        public string CoUrl { get; set; }
        public Nullable<int> CoOrder { get; set; }
        public string CoTaTable { get; set; }
        public string Lang { get; set; }
        public Nullable<int> CoChannel { get; set; }
        public Nullable<int> CoType { get; set; }
        public Nullable<int> IsCity { get; set; }
    }
    
    public class Sys_Config
    {
        public int ConfigID { get; set; }
        public string Config_Name { get; set; }
        public string Config_URL { get; set; }
        public string Config_Logo { get; set; }
        public Nullable<int> Sys_order { get; set; }
        public Nullable<int> Sys_CoID { get; set; }
        public Nullable<int> Config_state { get; set; }
        public string Config_File_Type { get; set; }
        public Nullable<int> Config_File_Size { get; set; }
        public string Config_File_ImgPath { get; set; }
        public string Config_File_FilePath { get; set; }
        public Nullable<int> Config_File_Role { get; set; }
    }
    
    public class Sys_DepType
    {
        public int DepTypeID { get; set; }
        public string DepTypeName { get; set; }
        public Nullable<int> ParentID { get; set; }
        public Nullable<int> DepTypeOrder { get; set; }
        public string DepTypeState { get; set; }
        public string DepTypeDesc { get; set; }
    }
    
    public class Sys_File
    {
        public int FileID { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public Nullable<System.DateTime> FileTime { get; set; }
        public string FileInst { get; set; }
        public string Filetype { get; set; }
        public string FileChi { get; set; }
        public string Filezoom { get; set; }
        public Nullable<int> UserID { get; set; }
    }
    
    public class Sys_from
    {
        public int formID { get; set; }
        public string formName { get; set; }
    }
    
    public class Sys_Icon
    {
        public int Icon_ID { get; set; }
        public string Icon_Img { get; set; }
        public Nullable<int> CoID { get; set; }
        public Nullable<int> Icon_State { get; set; }
        public Nullable<int> Sys_order { get; set; }
        public Nullable<int> Sys_CoID { get; set; }
        public string Icon_Img1 { get; set; }
    }
    
    public class Sys_InputSet
    {
        public int InputID { get; set; }
        public Nullable<int> CoFoID { get; set; }
        public string Inputvalue { get; set; }
        public string Inputdefault { get; set; }
        public string InpuTable { get; set; }
        public string InputValueField { get; set; }
        public string InputTextField { get; set; }
        public string InputOrderField { get; set; }
        public string InputInf { get; set; }
        public string inputTop { get; set; }
        public string InputInfID { get; set; }
        public string InputInfPID { get; set; }
        /// <summary>
        /// InputState follows the same three-state Nullable&lt;bool&gt; rule as Sys_CoFo.CoFoState.
        /// </summary>
        public Nullable<bool> InputState { get; set; }
        public string InputWhereField { get; set; }
        public string InputOrderway { get; set; }
        public Nullable<int> InputType1 { get; set; }
        public Nullable<int> CoID { get; set; }
    }
    
    public class Sys_Lang
    {
        public int Langid { get; set; }
        public string LangNmame { get; set; }
        public string LangState { get; set; }
        public string LangImg { get; set; }
        public string lang { get; set; }
        public Nullable<int> Sys_order { get; set; }
        public Nullable<int> Sys_CoID { get; set; }
        public Nullable<int> langdefault { get; set; }
    }
    
    /// <summary>
    /// Nothing in this class fills CreateDate or LastUpdateDate, so on a new object both stay null
    /// until the caller sets them, and null is what EF sends on insert.
    /// </summary>
    public class Sys_LogInfo
    {
        public int LogID { get; set; }
        public Nullable<int> CoID { get; set; }
        public string OperationType { get; set; }
        public string Result { get; set; }
        public string OperatorInfo { get; set; }
        public string LoginIP { get; set; }
        public string CreateBy { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<int> RoleID { get; set; }
        public Nullable<System.DateTime> LastUpdateDate { get; set; }
        public string Remark { get; set; }
        public Nullable<int> Sys_CoID { get; set; }
        public Nullable<int> Sys_order { get; set; }
    }
    
    public class Sys_Message
    {
        public int MID { get; set; }
        public Nullable<int> Sys_order { get; set; }
        public Nullable<int> Sys_CoID { get; set; }
        public string Content { get; set; }
        public string Header { get; set; }
        public Nullable<int> UserID { get; set; }
        public Nullable<System.DateTime> AddTime { get; set; }
        public Nullable<int> IsOpen { get; set; }
    }
    
    public class Sys_Role
    {
        public int RoleID { get; set; }
        public string RoleName { get; set; }
        public string RoleDesc { get; set; }
        public string Authority { get; set; }
        public string Authority_1 { get; set; }
        public string CompanyID { get; set; }
        public Nullable<int> P_ID { get; set; }
    }
    
    public class Sys_TableLlist
    {
        public int ListID { get; set; }
        public string TableName { get; set; }
        public string TableFide { get; set; }
        public string ListWide { get; set; }
        public Nullable<int> ListTDOrder { get; set; }
        public string ListAlign { get; set; }
        /// <summary>
        /// ListState likewise may be null as well as true or false.
        /// </summary>
        public Nullable<bool> ListState { get; set; }
        public Nullable<int> CoID { get; set; }
    }
    
    public class Sys_TableTR
    {
        public int TRID { get; set; }
        public string TableName { get; set; }
        public string TableKey { get; set; }
        public string TROrder { get; set; }
        public Nullable<int> TRPageSize { get; set; }
        public Nullable<int> TRCount { get; set; }
        public string TRInf { get; set; }
        public string TRInfTop { get; set; }
        public string TRInfID { get; set; }
        public string TRInfpid { get; set; }
        public string TRposition { get; set; }
        public Nullable<int> CoID { get; set; }
    }
    
    /// <summary>
    /// CityID and P_ID are plain int, unlike most id properties in these classes, so they cannot
    /// hold null. A new Sys_User has 0 in both until they are set, and that 0 is what EF sends on
    /// insert.
    /// </summary>
    public class Sys_User
    {
        public int UserID { get; set; }
        public Nullable<int> DepTypeID { get; set; }
        public Nullable<int> RoleID { get; set; }
        public string UserAccount { get; set; }
        public string UserPwd { get; set; }
        public string UserName { get; set; }
        public string UserPhoto { get; set; }
        public string UserSex { get; set; }
        public Nullable<System.DateTime> UserEntryTime { get; set; }
        public string UserPhone { get; set; }
        public string UserMobile { get; set; }
        public string UserEmail { get; set; }
        public string UserNative { get; set; }
        public string UserQuestion { get; set; }
        public string UserAnswer { get; set; }
        public string UserQQ { get; set; }
        public string UserMarriage { get; set; }
        public string UserState { get; set; }
        public int CityID { get; set; }
        public int P_ID { get; set; }
        /// <summary>
        /// Reads as null, not 0, when the column is empty. Incrementing with ++ on a null value
        /// yields null, so counting errors from null needs an explicit start value.
        /// </summary>
        public Nullable<int> LoginErrorTime { get; set; }
        public Nullable<System.DateTime> LastLoginTime { get; set; }
        public Nullable<System.DateTime> PwdEditTime { get; set; }
    }
}
