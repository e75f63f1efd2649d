// Part of the SQL Server stand-in: reads the product's T-SQL schema into SQLite tables and procedures.
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

public class Procedure
{
    public string Name;
    public List<string> Statements = new();
}

public class Schema
{
    public List<string> CreateStatements = new();
    public Dictionary<string, Procedure> Procedures = new(StringComparer.OrdinalIgnoreCase);
    // Column name -> declared T-SQL type; text columns make a '+' beside them a concatenation.
    public HashSet<string> TextColumns = new(StringComparer.OrdinalIgnoreCase);
    public HashSet<string> DecimalColumns = new(StringComparer.OrdinalIgnoreCase);

    public static Schema Load(string file)
    {
        var schema = new Schema();
        foreach (string batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            string text = Regex.Replace(batch, @"^\s*--.*$", "", RegexOptions.Multiline).Trim();
            if (text.Length == 0) continue;
            var table = Regex.Match(text, @"^CREATE\s+TABLE\s+(?:dbo\.)?(\w+)\s*\((.*)\)\s*;?$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            var procedure = Regex.Match(text, @"^CREATE\s+PROC(?:EDURE)?\s+(?:dbo\.)?(\w+)(.*?)\bAS\s+BEGIN\b(.*)\bEND\s*;?$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (table.Success) schema.AddTable(table.Groups[1].Value, table.Groups[2].Value);
            else if (procedure.Success)
                schema.Procedures[procedure.Groups[1].Value] = new Procedure { Name = procedure.Groups[1].Value, Statements = TSql.Split(procedure.Groups[3].Value) };
            else throw new InvalidDataException("Not a CREATE TABLE or CREATE PROCEDURE: " + text);
        }
        foreach (var procedure in schema.Procedures.Values)
            procedure.Statements = procedure.Statements.Select(s => TSql.Translate(s, schema)).ToList();
        return schema;
    }

    void AddTable(string name, string body)
    {
        var columns = new List<string>();
        var rowversions = new List<string>();
        foreach (string line in Regex.Split(body, @",(?![^(]*\))"))
        {
            var column = Regex.Match(line.Trim(), @"^(\w+)\s+(\w+)(\s*\([^)]*\))?(.*)$", RegexOptions.Singleline);
            if (!column.Success) throw new InvalidDataException($"Column of {name}: {line}");
            string columnName = column.Groups[1].Value, type = column.Groups[2].Value.ToLowerInvariant();
            string size = column.Groups[3].Value.Trim(), rest = column.Groups[4].Value.Trim();
            if (Regex.IsMatch(type, "char|text")) TextColumns.Add(columnName);
            // Any IDENTITY column becomes SQLite's rowid key, counting from 1 by 1 whatever seed
            // and increment SQL Server was given, and the rest of its definition is dropped.
            if (Regex.IsMatch(rest, @"IDENTITY", RegexOptions.IgnoreCase))
                columns.Add($"{columnName} INTEGER PRIMARY KEY AUTOINCREMENT");
            else if (type is "rowversion" or "timestamp")
            {
                // SQL Server gives rowversion a database-wide value that only grows. Here each
                // insert and update draws eight random bytes, so values differ but give no order.
                columns.Add($"{columnName} rowversion DEFAULT (randomblob(8))");
                rowversions.Add(columnName);
            }
            else
            {
                // decimal and money keep their name for the answer's type, with REAL affinity so that
                // arithmetic on them is never integer division.
                string declared = type;
                if (type is "decimal" or "numeric" or "money" or "smallmoney")
                {
                    var scale = Regex.Match(size, @",\s*(\d+)");
                    declared = $"{type}_s{(scale.Success ? scale.Groups[1].Value : type.EndsWith("money") ? "4" : "0")}_real";
                    DecimalColumns.Add(columnName);
                }
                columns.Add($"{columnName} {declared} {rest}".TrimEnd());
            }
        }
        CreateStatements.Add($"CREATE TABLE {name} ({string.Join(", ", columns)})");
        foreach (string rowversion in rowversions)
            CreateStatements.Add($"CREATE TRIGGER {name}_{rowversion} AFTER UPDATE ON {name} BEGIN UPDATE {name} SET {rowversion} = randomblob(8) WHERE rowid = NEW.rowid; END");
    }
}
