// Stand-in for SQL Server Compact's migration SQL generator (EF5's SqlCeMigrationSqlGenerator),
// which no served EF6 package has. SQL Server Compact cannot run here, so the database is SQLite
// registered under the name System.Data.SqlServerCe.4.0, and this generator writes SQLite
// statements for the operations that the migrations and EF's __MigrationHistory table send.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Migrations.Model;
using System.Globalization;
using System.Linq;

namespace System.Data.Entity.Migrations.Sql
{
    public class SqlCeMigrationSqlGenerator : MigrationSqlGenerator
    {
        /// <summary>
        /// The manifest token is not used. Operations become SQLite text in the order given, and
        /// one operation can yield several statements or none.
        /// </summary>
        public override IEnumerable<MigrationStatement> Generate(IEnumerable<MigrationOperation> migrationOperations, string providerManifestToken)
        {
            return migrationOperations.SelectMany(Statements)
                .Select(sql => new MigrationStatement { Sql = sql })
                .ToList();
        }

        private IEnumerable<string> Statements(MigrationOperation operation)
        {
            var createTable = operation as CreateTableOperation;
            if (createTable != null)
            {
                var key = createTable.PrimaryKey.Columns;
                // A single identity key column is written as SQLite's INTEGER PRIMARY KEY
                // AUTOINCREMENT, where SQL Server Compact's generator writes an int IDENTITY
                // column. Any other key goes into a separate PRIMARY KEY clause, and Column drops
                // the identity flag there.
                var inlineKey = key.Count == 1 && createTable.Columns.Single(c => c.Name == key[0]).IsIdentity;
                var parts = createTable.Columns.Select(c => inlineKey && c.Name == key[0]
                    ? Quote(c.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT"
                    : Column(c)).ToList();
                if (!inlineKey)
                    parts.Add("PRIMARY KEY (" + string.Join(", ", key.Select(Quote)) + ")");
                return new[] { "CREATE TABLE " + Quote(createTable.Name) + " (" + string.Join(", ", parts) + ")" };
            }
            var addColumn = operation as AddColumnOperation;
            if (addColumn != null)
            {
                var column = addColumn.Column;
                if (column.IsNullable == false && column.DefaultValue == null && column.DefaultValueSql == null)
                    column.DefaultValue = column.ClrDefaultValue;
                return new[] { "ALTER TABLE " + Quote(addColumn.Table) + " ADD COLUMN " + Column(column) };
            }
            var alterColumn = operation as AlterColumnOperation;
            if (alterColumn != null)
            {
                // SQLite has no ALTER COLUMN: the new definition is added under a temporary name,
                // the values are copied across, and it takes the old column's place.
                var column = alterColumn.Column;
                var name = column.Name;
                var temporary = name + "_altered";
                column.Name = temporary;
                var statements = Statements(new AddColumnOperation(alterColumn.Table, column))
                    .Concat(new[] { "UPDATE " + Quote(alterColumn.Table) + " SET " + Quote(temporary) + " = " + Quote(name) })
                    .Concat(Statements(new DropColumnOperation(alterColumn.Table, name)))
                    .Concat(Statements(new RenameColumnOperation(alterColumn.Table, temporary, name)))
                    .ToList();
                column.Name = name;
                return statements;
            }
            var dropColumn = operation as DropColumnOperation;
            if (dropColumn != null)
                return new[] { "ALTER TABLE " + Quote(dropColumn.Table) + " DROP COLUMN " + Quote(dropColumn.Name) };
            var renameColumn = operation as RenameColumnOperation;
            if (renameColumn != null)
                return new[] { "ALTER TABLE " + Quote(renameColumn.Table) + " RENAME COLUMN " + Quote(renameColumn.Name) + " TO " + Quote(renameColumn.NewName) };
            var createIndex = operation as CreateIndexOperation;
            if (createIndex != null)
                return new[] { "CREATE " + (createIndex.IsUnique ? "UNIQUE " : "") + "INDEX " + IndexName(createIndex.Table, createIndex.Name)
                    + " ON " + Quote(createIndex.Table) + " (" + string.Join(", ", createIndex.Columns.Select(Quote)) + ")" };
            var dropIndex = operation as DropIndexOperation;
            if (dropIndex != null)
                return new[] { "DROP INDEX " + IndexName(dropIndex.Table, dropIndex.Name) };
            var dropTable = operation as DropTableOperation;
            if (dropTable != null)
                return new[] { "DROP TABLE " + Quote(dropTable.Name) };
            // SQLite can neither add nor drop a constraint on an existing table, so no foreign key is written.
            if (operation is AddForeignKeyOperation || operation is DropForeignKeyOperation)
                return new string[0];
            var sql = operation as SqlOperation;
            if (sql != null)
                // SQLite takes explicit values in an INTEGER PRIMARY KEY without SQL Server Compact's IDENTITY_INSERT.
                return sql.Sql.StartsWith("SET IDENTITY_INSERT ") ? new string[0] : new[] { sql.Sql };
            var history = operation as HistoryOperation;
            if (history != null)
                return history.CommandTrees.Select(History);
            // Any operation not handled above, such as renaming a table or adding or dropping a
            // primary key, throws here, where SQL Server Compact's generator writes SQL for it.
            throw new NotSupportedException(operation.GetType().Name + " is not supported by the SQLite stand-in.");
        }

        private string History(DbModificationCommandTree commandTree)
        {
            // Only insert trees, and delete trees whose predicate is built from AND and equality
            // of columns and constants, become SQL; any other history command or expression throws
            // here.
            var table = Quote(((DbScanExpression)commandTree.Target.Expression).Target.Table);
            var insert = commandTree as DbInsertCommandTree;
            if (insert != null)
            {
                var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                return "INSERT INTO " + table + " (" + string.Join(", ", clauses.Select(c => Expression(c.Property)))
                    + ") VALUES (" + string.Join(", ", clauses.Select(c => Expression(c.Value))) + ")";
            }
            var delete = commandTree as DbDeleteCommandTree;
            if (delete != null)
                return "DELETE FROM " + table + " WHERE " + Expression(delete.Predicate);
            throw new NotSupportedException(commandTree.GetType().Name + " is not supported by the SQLite stand-in.");
        }

        private string Expression(DbExpression expression)
        {
            var and = expression as DbAndExpression;
            if (and != null)
                return Expression(and.Left) + " AND " + Expression(and.Right);
            var comparison = expression as DbComparisonExpression;
            if (comparison != null && comparison.ExpressionKind == DbExpressionKind.Equals)
                return Expression(comparison.Left) + " = " + Expression(comparison.Right);
            var property = expression as DbPropertyExpression;
            if (property != null)
                return Quote(property.Property.Name);
            var constant = expression as DbConstantExpression;
            if (constant != null)
                return Generate(constant.Value);
            throw new NotSupportedException(expression.ExpressionKind + " is not supported by the SQLite stand-in.");
        }

        private string Column(ColumnModel column)
        {
            return Quote(column.Name) + " " + StoreType(column)
                + (column.IsNullable == false ? " NOT NULL" : "")
                + (column.DefaultValue != null ? " DEFAULT " + Generate(column.DefaultValue) : "");
        }

        private static string StoreType(ColumnModel column)
        {
            // Only these seven kinds are mapped. Int64, Double, Decimal, Byte and others throw
            // here, where SQL Server Compact's generator maps them to bigint, float, numeric and
            // tinyint.
            switch (column.Type)
            {
                case PrimitiveTypeKind.Int32: return "int";
                case PrimitiveTypeKind.Int16: return "smallint";
                case PrimitiveTypeKind.Boolean: return "bit";
                case PrimitiveTypeKind.DateTime: return "datetime";
                case PrimitiveTypeKind.Guid: return "uniqueidentifier";
                case PrimitiveTypeKind.Binary: return "blob";
                case PrimitiveTypeKind.String:
                    return column.MaxLength.HasValue ? "nvarchar(" + column.MaxLength + ")" : "ntext";
                default: throw new NotSupportedException(column.Type + " columns are not supported by the SQLite stand-in.");
            }
        }

        private static string IndexName(string table, string name)
        {
            // SQLite index names are global, so each one carries its table's name.
            return Quote(Name(table) + "_" + name);
        }

        private static string Quote(string name)
        {
            return "\"" + Name(name) + "\"";
        }

        private static string Name(string name)
        {
            // SQLite has no schemas.
            return name.StartsWith("dbo.") ? name.Substring(4) : name;
        }

        protected virtual string Generate(object defaultValue)
        {
            if (defaultValue is DateTime) return Generate((DateTime)defaultValue);
            if (defaultValue is bool) return Generate((bool)defaultValue);
            if (defaultValue is string) return Generate((string)defaultValue);
            if (defaultValue is byte[]) return Generate((byte[])defaultValue);
            return Convert.ToString(defaultValue, CultureInfo.InvariantCulture);
        }

        protected virtual string Generate(DateTime defaultValue)
        {
            return "'" + defaultValue.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture) + "'";
        }

        protected virtual string Generate(bool defaultValue)
        {
            return defaultValue ? "1" : "0";
        }

        protected virtual string Generate(string defaultValue)
        {
            return "'" + defaultValue.Replace("'", "''") + "'";
        }

        protected virtual string Generate(byte[] defaultValue)
        {
            return "X'" + BitConverter.ToString(defaultValue).Replace("-", "") + "'";
        }
    }
}
