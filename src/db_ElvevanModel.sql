CREATE TABLE Menu(M_ID serial PRIMARY KEY,PID int,MenuName text,ENMenuName text,Sys_order int,Sys_CoID int,MenuState int,Url text);
CREATE TABLE News(NewsID serial PRIMARY KEY,NewsTitle text,NewsContent text,NewsAddTime timestamp,TypeID int,NewsAccess text,NewsState int,Sys_order int,Sys_CoID int,NewsNum int,NewsTags text,NewsAuthor text,Image text,Name text,Phone text,IsTop int,Email text,Address text,LastUpdateTime timestamp,CityID int,SEOTitle text,SEOKeywords text,SEODescription text);
CREATE TABLE SEO(ID serial PRIMARY KEY,State int,Cid int,Title text,Keywords text,Description text,AddTime timestamp,Sys_order int,Sys_CoID int);
CREATE TABLE Sys_City(CityID serial PRIMARY KEY,CityPid int,CityName text,Sys_order int,Sys_CoID int,CityEn text);
CREATE TABLE Sys_CoFo(CoFoID serial PRIMARY KEY,CoID int,CoFoTable text,CoFoName text,CoFoExp text,CoFoForm int,CoFoOrder int,CoFoWide int,CoFoHigh int,CoFoExa text,CoFoState bool);
CREATE TABLE Sys_Column(CoID serial PRIMARY KEY,ParentID int,CoName text,CoState text,CoUrl text,CoOrder int,CoTaTable text,Lang text,CoChannel int,CoType int,IsCity int);
CREATE TABLE Sys_Config(ConfigID serial PRIMARY KEY,Config_Name text,Config_URL text,Config_Logo text,Sys_order int,Sys_CoID int,Config_state int,Config_File_Type text,Config_File_Size int,Config_File_ImgPath text,Config_File_FilePath text,Config_File_Role int);
CREATE TABLE Sys_DepType(DepTypeID serial PRIMARY KEY,DepTypeName text,ParentID int,DepTypeOrder int,DepTypeState text,DepTypeDesc text);
CREATE TABLE Sys_File(FileID serial PRIMARY KEY,FileName text,FilePath text,FileTime timestamp,FileInst text,Filetype text,FileChi text,Filezoom text,UserID int);
CREATE TABLE Sys_from(formID serial PRIMARY KEY,formName text);
CREATE TABLE Sys_Icon(Icon_ID serial PRIMARY KEY,Icon_Img text,CoID int,Icon_State int,Sys_order int,Sys_CoID int,Icon_Img1 text);
CREATE TABLE Sys_InputSet(InputID serial PRIMARY KEY,CoFoID int,Inputvalue text,Inputdefault text,InpuTable text,InputValueField text,InputTextField text,InputOrderField text,InputInf text,inputTop text,InputInfID text,InputInfPID text,InputState bool,InputWhereField text,InputOrderway text,InputType1 int,CoID int);
CREATE TABLE Sys_Lang(Langid serial PRIMARY KEY,LangNmame text,LangState text,LangImg text,lang text,Sys_order int,Sys_CoID int,langdefault int);
CREATE TABLE Sys_LogInfo(LogID serial PRIMARY KEY,CoID int,OperationType text,Result text,OperatorInfo text,LoginIP text,CreateBy text,CreateDate timestamp,RoleID int,LastUpdateDate timestamp,Remark text,Sys_CoID int,Sys_order int);
CREATE TABLE Sys_Message(MID serial PRIMARY KEY,Sys_order int,Sys_CoID int,Content text,Header text,UserID int,AddTime timestamp,IsOpen int);
CREATE TABLE Sys_Role(RoleID serial PRIMARY KEY,RoleName text,RoleDesc text,Authority text,Authority_1 text,CompanyID text,P_ID int);
CREATE TABLE Sys_TableLlist(ListID serial PRIMARY KEY,TableName text,TableFide text,ListWide text,ListTDOrder int,ListAlign text,ListState bool,CoID int);
CREATE TABLE Sys_TableTR(TRID serial PRIMARY KEY,TableName text,TableKey text,TROrder text,TRPageSize int,TRCount int,TRInf text,TRInfTop text,TRInfID text,TRInfpid text,TRposition text,CoID int);
CREATE TABLE Sys_User(UserID serial PRIMARY KEY,DepTypeID int,RoleID int,UserAccount text,UserPwd text,UserName text,UserPhoto text,UserSex text,UserEntryTime timestamp,UserPhone text,UserMobile text,UserEmail text,UserNative text,UserQuestion text,UserAnswer text,UserQQ text,UserMarriage text,UserState text,CityID int NOT NULL,P_ID int NOT NULL,LoginErrorTime int,LastLoginTime timestamp,PwdEditTime timestamp);
CREATE FUNCTION GetPagedRecord(tabel text,tIndex text,"column" text,sqlWhere text,pageIndex int,pageSize int,sort text) RETURNS SETOF json AS $$
BEGIN
RETURN QUERY EXECUTE format('SELECT row_to_json(page) FROM (SELECT %s FROM %s WHERE %s ORDER BY %s,%s LIMIT %s OFFSET %s) page',"column",tabel,sqlWhere,sort,tIndex,pageSize,(pageIndex-1)*pageSize);
END $$ LANGUAGE plpgsql;
-- Stand-in: sp_query_bankMoney's body is not in this project's sources and no table of the model holds money; this lets the call run.
CREATE FUNCTION sp_query_bankMoney() RETURNS SETOF json AS 'SELECT NULL::json WHERE false' LANGUAGE sql;
