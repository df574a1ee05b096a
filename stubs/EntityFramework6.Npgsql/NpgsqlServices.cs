// Stand-in for the EntityFramework6.Npgsql package, the EF6 provider for PostgreSQL, which NuGet does not serve here:
// EF6 over the Npgsql package, for the store types and command trees of this model's jobs.
namespace Npgsql
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml;

    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        static NpgsqlServices()
        {
            DbProviderFactories.RegisterFactory("Npgsql", NpgsqlFactory.Instance);
        }

        /// <summary>
        /// In this stub the token is fixed; the real provider reads it from the connected server's
        /// version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection) => "pg";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) => new NpgsqlProviderManifest();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand(new SqlWriter(providerManifest).Write(commandTree));
            foreach (var parameter in commandTree.Parameters)
            {
                // DbType.DateTime would be PostgreSQL's timestamptz; the model's columns are timestamp.
                var kind = ((PrimitiveType)parameter.Value.EdmType).PrimitiveTypeKind;
                command.Parameters.Add(new NpgsqlParameter(parameter.Key, Enum.Parse<DbType>(kind == PrimitiveTypeKind.DateTime ? "DateTime2" : kind.ToString())));
            }
            return CreateCommandDefinition(command);
        }
    }

    class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        /// <summary>
        /// This stub's manifest declares only four store types (int4, bool, text, timestamp), so
        /// GetStoreType throws for any other primitive kind; the real manifest maps a much wider
        /// set of PostgreSQL types.
        /// </summary>
        public NpgsqlProviderManifest() : base(XmlReader.Create(new StringReader(
            "<ProviderManifest Namespace=\"Npgsql\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\"><Types>" +
            "<Type Name=\"int4\" PrimitiveTypeKind=\"Int32\"/><Type Name=\"bool\" PrimitiveTypeKind=\"Boolean\"/>" +
            "<Type Name=\"text\" PrimitiveTypeKind=\"String\"><FacetDescriptions><MaxLength DefaultValue=\"1073741823\" Constant=\"true\"/><Unicode DefaultValue=\"true\" Constant=\"true\"/><FixedLength DefaultValue=\"false\" Constant=\"true\"/></FacetDescriptions></Type>" +
            "<Type Name=\"timestamp\" PrimitiveTypeKind=\"DateTime\"><FacetDescriptions><Precision Minimum=\"0\" Maximum=\"6\" DefaultValue=\"6\" Constant=\"false\"/></FacetDescriptions></Type>" +
            "</Types></ProviderManifest>")))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType) =>
            TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));

        public override TypeUsage GetStoreType(TypeUsage edmType) =>
            TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(type => type.PrimitiveTypeKind == ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind));

        /// <summary>
        /// In this stub it gives null for every kind of information, while the real manifest
        /// returns the store schema definition and mapping.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType) => null;
    }

    class SqlWriter(DbProviderManifest manifest)
    {
        static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string>
        {
            [DbExpressionKind.Equals] = "=", [DbExpressionKind.NotEquals] = "<>", [DbExpressionKind.LessThan] = "<", [DbExpressionKind.LessThanOrEquals] = "<=",
            [DbExpressionKind.GreaterThan] = ">", [DbExpressionKind.GreaterThanOrEquals] = ">=", [DbExpressionKind.And] = "AND", [DbExpressionKind.Or] = "OR"
        };

        // In a group-by, the aggregates name the input by its group variable.
        string groupVariable, groupInput;

        public string Write(DbCommandTree tree) => tree switch
        {
            DbQueryCommandTree query => Sql(query.Query),
            DbInsertCommandTree insert => $"INSERT INTO {From(insert.Target)} ({string.Join(",", insert.SetClauses.Cast<DbSetClause>().Select(Column))})" +
                $" VALUES ({string.Join(",", insert.SetClauses.Cast<DbSetClause>().Select(clause => Sql(clause.Value)))}){Returning(insert.Returning)}",
            DbUpdateCommandTree update => $"UPDATE {From(update.Target)} SET {string.Join(",", update.SetClauses.Cast<DbSetClause>().Select(clause => Column(clause) + " = " + Sql(clause.Value)))}" +
                $" WHERE {Sql(update.Predicate)}{Returning(update.Returning)}",
            DbDeleteCommandTree delete => $"DELETE FROM {From(delete.Target)} WHERE {Sql(delete.Predicate)}",
            DbFunctionCommandTree function => $"SELECT * FROM {function.EdmFunction.Name}({string.Join(",", function.Parameters.Select(parameter => "@" + parameter.Key))})",
            _ => throw new NotSupportedException(tree.GetType().Name)
        };

        static string Column(DbSetClause clause) => ((DbPropertyExpression)clause.Property).Property.Name;

        string Returning(DbExpression returning) => returning == null ? "" : " RETURNING " + Columns(returning, "\"");

        string From(DbExpressionBinding binding) => Source(binding.Expression) + " AS \"" + binding.VariableName + "\"";

        string Source(DbExpression input) => input is DbScanExpression scan ? scan.Target.Name : "(" + Sql(input) + ")";

        string Columns(DbExpression row, string quote = "") => Aliased(((DbNewInstanceExpression)row).Arguments.Select(Sql), row.ResultType, quote);

        static string Aliased(IEnumerable<string> columns, TypeUsage type, string quote = "") => string.Join(",", columns.Select((column, i) =>
            column + " AS " + quote + ((RowType)((type.EdmType as CollectionType)?.TypeUsage ?? type).EdmType).Properties[i].Name + quote));

        string Sort(DbExpressionBinding input, IList<DbSortClause> keys) =>
            $"SELECT * FROM {From(input)} ORDER BY {string.Join(",", keys.Select(key => Sql(key.Expression) + (key.Ascending ? "" : " DESC")))}";

        string Sql(DbExpression expression)
        {
            switch (expression)
            {
                case DbScanExpression scan:
                    return "SELECT * FROM " + scan.Target.Name;
                case DbProjectExpression project:
                    return $"SELECT {Columns(project.Projection)} FROM {From(project.Input)}";
                case DbFilterExpression filter:
                    return $"SELECT * FROM {From(filter.Input)} WHERE {Sql(filter.Predicate)}";
                case DbSortExpression sort:
                    return Sort(sort.Input, sort.SortOrder);
                case DbSkipExpression skip:
                    return Sort(skip.Input, skip.SortOrder) + " OFFSET " + Sql(skip.Count);
                case DbLimitExpression limit:
                    return $"{Sql(limit.Argument)} LIMIT {Sql(limit.Limit)}";
                case DbGroupByExpression group:
                    (groupVariable, groupInput) = (group.Input.GroupVariableName, group.Input.VariableName);
                    var aggregates = group.Aggregates.Select(aggregate =>
                        $"CAST({((DbFunctionAggregate)aggregate).Function.Name}({Sql(aggregate.Arguments[0])}) AS {manifest.GetStoreType(aggregate.ResultType).EdmType.Name})");
                    return $"SELECT {Aliased(group.Keys.Select(Sql).Concat(aggregates), group.ResultType)} FROM {Source(group.Input.Expression)} AS \"{groupInput}\"" +
                        (group.Keys.Count > 0 ? " GROUP BY " + string.Join(",", group.Keys.Select(Sql)) : "");
                case DbPropertyExpression property:
                    return Sql(property.Instance) + "." + property.Property.Name;
                case DbVariableReferenceExpression variable:
                    return "\"" + (variable.VariableName == groupVariable ? groupInput : variable.VariableName) + "\"";
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbConstantExpression constant:
                    return constant.Value switch
                    {
                        string text => "'" + text.Replace("'", "''") + "'",
                        DateTime time => time.ToString("\\'yyyy-MM-dd HH:mm:ss.ffffff\\'", CultureInfo.InvariantCulture),
                        var value => Convert.ToString(value, CultureInfo.InvariantCulture)
                    };
                case DbNullExpression:
                    return "NULL";
                case DbBinaryExpression binary when Operators.TryGetValue(binary.ExpressionKind, out var op):
                    return $"({Sql(binary.Left)} {op} {Sql(binary.Right)})";
                case DbNotExpression not:
                    return $"(NOT {Sql(not.Argument)})";
                case DbIsNullExpression isNull:
                    return $"({Sql(isNull.Argument)} IS NULL)";
            }
            // In this stub, expressions outside these cases throw NotSupportedException, such as
            // those a string Contains yields; the real provider translates them into SQL.
            throw new NotSupportedException(expression.ExpressionKind.ToString());
        }
    }
}
