// Stand-in for the ERP web service: runs statements that callers send as text (GetGenericDataList,
// GetConsignmentInfoBySql) on an in-memory SQLite copy of the data.
using System.Reflection;
using Microsoft.Data.Sqlite;

namespace ErpService;

public class SqlResult
{
    public List<string> Columns { get; } = new List<string>();

    /// <summary>One array per row, in column order; SQL NULL is null.</summary>
    public List<object[]> Rows { get; } = new List<object[]>();
}

public static class ErpSql
{
    /// <summary>
    /// Opens an in-memory database with one table per List property of the data (table = property
    /// name, columns = the simple properties of its rows; enums as names, bools as 0/1, decimals as
    /// REAL), runs the statement with the named parameters (given with or without "@") and returns
    /// the columns and rows it reads.
    /// </summary>
    public static SqlResult Query(ErpData data, string statement, IReadOnlyDictionary<string, object> parameters = null)
    {
        using SqliteConnection connection = new SqliteConnection("Data Source=:memory:");
        connection.Open();
        foreach (PropertyInfo list in typeof(ErpData).GetProperties())
        {
            if (list.PropertyType.IsGenericType && list.PropertyType.GetGenericTypeDefinition() == typeof(List<>))
                CreateTable(connection, list.Name, list.PropertyType.GetGenericArguments()[0], (System.Collections.IEnumerable)list.GetValue(data));
        }

        using SqliteCommand command = connection.CreateCommand();
        command.CommandText = statement;
        foreach (KeyValuePair<string, object> parameter in parameters ?? new Dictionary<string, object>())
        {
            string name = "@$:".Contains(parameter.Key[0]) ? parameter.Key : "@" + parameter.Key;
            command.Parameters.AddWithValue(name, ToDb(parameter.Value));
        }

        SqlResult result = new SqlResult();
        using SqliteDataReader reader = command.ExecuteReader();
        for (int i = 0; i < reader.FieldCount; i++)
            result.Columns.Add(reader.GetName(i));
        while (reader.Read())
        {
            object[] row = new object[reader.FieldCount];
            reader.GetValues(row);
            result.Rows.Add(row.Select(v => v is DBNull ? null : v).ToArray());
        }
        return result;
    }

    private static void CreateTable(SqliteConnection connection, string table, Type rowType, System.Collections.IEnumerable rows)
    {
        PropertyInfo[] columns = rowType.GetProperties().Where(p => SqlType(p.PropertyType) != null).ToArray();
        if (columns.Length == 0)
            return;

        using (SqliteCommand create = connection.CreateCommand())
        {
            create.CommandText = "CREATE TABLE \"" + table + "\" (" + string.Join(", ", columns.Select(c => "\"" + c.Name + "\" " + SqlType(c.PropertyType))) + ")";
            create.ExecuteNonQuery();
        }

        using SqliteCommand insert = connection.CreateCommand();
        insert.CommandText = "INSERT INTO \"" + table + "\" VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
        foreach (object row in rows ?? Array.Empty<object>())
        {
            insert.Parameters.Clear();
            for (int i = 0; i < columns.Length; i++)
                insert.Parameters.AddWithValue("@p" + i, ToDb(columns[i].GetValue(row)));
            insert.ExecuteNonQuery();
        }
    }

    /// <summary>The column type of a simple property type, or null for anything else (lists, objects).</summary>
    private static string SqlType(Type type)
    {
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(char))
            return "TEXT";
        if (type == typeof(bool) || type == typeof(byte) || type == typeof(short) || type == typeof(int) || type == typeof(long))
            return "INTEGER";
        if (type == typeof(decimal) || type == typeof(double) || type == typeof(float))
            return "REAL";
        return null;
    }

    private static object ToDb(object value)
    {
        return value switch
        {
            null => DBNull.Value,
            Enum e => e.ToString(),
            decimal d => (double)d,
            _ => value
        };
    }
}
