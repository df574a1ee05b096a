/*
 * Gives the program its Entity Framework database context: a DbSet for each entity class of the
 * Model namespace, plus two wrappers that run stored-procedure function imports through the
 * underlying ObjectContext. The connection string, and with it the mapping metadata, comes from
 * the config entry named db_ElvevanEntities. Both wrappers return only an integer count, never
 * rows.
 */
namespace Model
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    public class db_ElvevanEntities : DbContext
    {
        public db_ElvevanEntities()
            : base("name=db_ElvevanEntities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing stops EF from building the model from these classes by Code First
            // conventions, so the model must come from the mapping metadata named in the
            // connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<Menu> Menus { get; set; }
        public virtual DbSet<SEO> SEOs { get; set; }
        public virtual DbSet<Sys_City> Sys_City { get; set; }
        public virtual DbSet<Sys_CoFo> Sys_CoFo { get; set; }
        public virtual DbSet<Sys_Column> Sys_Column { get; set; }
        public virtual DbSet<Sys_Config> Sys_Config { get; set; }
        public virtual DbSet<Sys_DepType> Sys_DepType { get; set; }
        public virtual DbSet<Sys_File> Sys_File { get; set; }
        public virtual DbSet<Sys_from> Sys_from { get; set; }
        public virtual DbSet<Sys_Icon> Sys_Icon { get; set; }
        public virtual DbSet<Sys_InputSet> Sys_InputSet { get; set; }
        public virtual DbSet<Sys_Lang> Sys_Lang { get; set; }
        public virtual DbSet<Sys_LogInfo> Sys_LogInfo { get; set; }
        public virtual DbSet<Sys_Message> Sys_Message { get; set; }
        public virtual DbSet<Sys_Role> Sys_Role { get; set; }
        public virtual DbSet<Sys_TableLlist> Sys_TableLlist { get; set; }
        public virtual DbSet<Sys_TableTR> Sys_TableTR { get; set; }
        public virtual DbSet<Sys_User> Sys_User { get; set; }
        public virtual DbSet<News> News { get; set; }
    
        public virtual int GetPagedRecord(string tabel, string tIndex, string column, string sqlWhere, Nullable<int> pageIndex, Nullable<int> pageSize, string sort)
        {
            // A null argument still yields a parameter, built from its CLR type with no value, so
            // the procedure receives a typed NULL. Every argument below follows this pattern, with
            // HasValue deciding the case for the two int ones: pageIndex 2 is passed as 2, a null
            // pageSize as an int NULL.
            var tabelParameter = tabel != null ?
                new ObjectParameter("tabel", tabel) :
                new ObjectParameter("tabel", typeof(string));
    
            var tIndexParameter = tIndex != null ?
                new ObjectParameter("tIndex", tIndex) :
                new ObjectParameter("tIndex", typeof(string));
    
            var columnParameter = column != null ?
                new ObjectParameter("column", column) :
                new ObjectParameter("column", typeof(string));
    
            var sqlWhereParameter = sqlWhere != null ?
                new ObjectParameter("sqlWhere", sqlWhere) :
                new ObjectParameter("sqlWhere", typeof(string));
    
            var pageIndexParameter = pageIndex.HasValue ?
                new ObjectParameter("pageIndex", pageIndex) :
                new ObjectParameter("pageIndex", typeof(int));
    
            var pageSizeParameter = pageSize.HasValue ?
                new ObjectParameter("pageSize", pageSize) :
                new ObjectParameter("pageSize", typeof(int));
    
            var sortParameter = sort != null ?
                new ObjectParameter("sort", sort) :
                new ObjectParameter("sort", typeof(string));
    
            // Names and order must match the function import. With no result type given, the int
            // returned is the rows-affected count reported by the call, not the page of records.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetPagedRecord", tabelParameter, tIndexParameter, columnParameter, sqlWhereParameter, pageIndexParameter, pageSizeParameter, sortParameter);
        }
    
        public virtual int sp_query_bankMoney()
        {
            // Parameterless import; like GetPagedRecord it returns only the rows-affected count,
            // so any result set is not read here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_query_bankMoney");
        }
    }
}
