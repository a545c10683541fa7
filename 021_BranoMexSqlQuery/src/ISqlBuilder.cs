/*
 * Declares how the statement objects of the SqlQuery namespace are turned into SQL text. Every
 * member appends its output to a caller-supplied StringBuilder instead of returning a string, so
 * statements, column definitions, constraints and names can be written into one shared buffer by
 * successive calls.
 */
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;
using System;
using System.Collections.Generic;
using System.Text;

namespace BranoMex.SqlQuery
{
    public interface ISqlBuilder
    {
        /// <summary>
        /// Written as Statements.Statements because, inside this namespace, a bare Statements would
        /// resolve to the namespace of the same name.
        /// </summary>
        void Transform(Statements.Statements statements, StringBuilder buffer);
        void Transform(DropTableStatement tableStatement, StringBuilder buffer);
        void Transform(EmptyTableStatement tableStatement, StringBuilder buffer);
        void Transform(CreateTable table, StringBuilder buffer);
        void Transform(AlterTableStatement tableStatement, StringBuilder buffer);
        void Transform(ColumnDefinition columnDefinition, StringBuilder buffer);
        void Transform(AlterColumn alterColumn, StringBuilder buffer);
        void TransformAlterColumnDefaultValue(AlterColumn alterColumn, StringBuilder buffer);
        /// <summary>
        /// Each constraint overload also receives the owning CreateTable or AlterTableStatement, so
        /// one constraint can be rendered for either statement form.
        /// </summary>
        void Transform(CreateTable table, PrimaryKey primaryKey, StringBuilder buffer);
        void Transform(CreateTable table, ForeignKey foreignKey, StringBuilder buffer);
        void Transform(CreateTable table, UniqueIndex uniqueIndex, StringBuilder buffer);
        void Transform(AlterTableStatement tableStatement, PrimaryKey primaryKey, StringBuilder buffer);
        void Transform(AlterTableStatement tableStatement, ForeignKey foreignKey, StringBuilder buffer);
        void Transform(AlterTableStatement tableStatement, UniqueIndex uniqueIndex, StringBuilder buffer);

        void Transform(TableName tableName, StringBuilder buffer);
        void Transform(ColumnName columnName, StringBuilder buffer);
        void Transform(IEnumerable<ColumnName> columnNames, StringBuilder buffer);
        /// <summary>
        /// The data length is passed beside the column type.
        /// </summary>
        void Transform(ColumnType columnType, Int32 dataLength, StringBuilder buffer);
    }
}
