// Part of the SQL Server stand-in: turns the T-SQL that the service sends into SQLite's SQL.
// Only what the service uses: TOP (100) PERCENT, ISNULL, string '+', CAST to varchar and decimal,
// scope_identity(), dbo. names, and several statements in one text with no ';' between them.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

public static class TSql
{
    static readonly Regex TokenPattern = new(
        @"\G(?:(?<s>N?'(?:[^']|'')*')|(?<w>\s+)|(?<c>--[^\n]*)|(?<i>[@\w]+(?:\.\w+)*)|(?<n>\d+(?:\.\d+)?)|(?<p>.))",
        RegexOptions.Singleline);

    record Token(string Kind, string Text);

    static List<Token> Tokenize(string sql)
    {
        var tokens = new List<Token>();
        foreach (Match m in TokenPattern.Matches(sql))
        {
            string kind = m.Groups["s"].Success ? "s" : m.Groups["w"].Success ? "w" : m.Groups["c"].Success ? "w"
                : m.Groups["i"].Success ? "i" : m.Groups["n"].Success ? "n" : "p";
            tokens.Add(new Token(kind, kind == "s" && m.Value.StartsWith("N") ? m.Value[1..] : m.Value));
        }
        return tokens;
    }

    /// <summary>Splits a text into statements: at ';', and before a SELECT that follows an INSERT's VALUES (...).</summary>
    public static List<string> Split(string sql)
    {
        var statements = new List<string>();
        var current = new StringBuilder();
        int depth = 0;
        bool insert = false;
        foreach (var token in Tokenize(sql))
        {
            string upper = token.Text.ToUpperInvariant();
            if (token.Kind == "p" && token.Text == "(") depth++;
            if (token.Kind == "p" && token.Text == ")") depth--;
            // With no ';', a new statement starts only at a SELECT that follows an INSERT ...
            // VALUES (...). Any other statements run together stay one text, whereas SQL Server
            // accepts a batch of statements with no separators.
            bool newStatement = (token.Kind == "p" && token.Text == ";")
                || (depth == 0 && token.Kind == "i" && insert && upper == "SELECT" && current.ToString().TrimEnd().EndsWith(")")
                    && Regex.IsMatch(current.ToString(), @"\bVALUES\b", RegexOptions.IgnoreCase));
            if (newStatement)
            {
                Add(statements, current);
                insert = false;
                if (token.Text == ";") continue;
            }
            if (token.Kind == "i" && current.ToString().Trim().Length == 0) insert = upper == "INSERT";
            current.Append(token.Text);
        }
        Add(statements, current);
        return statements;
    }

    /// <summary>The statements of a text, each translated.</summary>
    public static List<string> Statements(string sql, Schema schema) => Split(sql).Select(s => Translate(s, schema)).ToList();

    static void Add(List<string> statements, StringBuilder current)
    {
        if (current.ToString().Trim().Length > 0) statements.Add(current.ToString().Trim());
        current.Clear();
    }

    public static string Translate(string sql, Schema schema)
    {
        var tokens = Tokenize(sql);
        var output = new List<Token>();
        for (int i = 0; i < tokens.Count; i++)
        {
            var token = tokens[i];
            string upper = token.Text.ToUpperInvariant();
            if (token.Kind == "i")
            {
                // TOP (100) PERCENT
                if (upper == "TOP" && Next(tokens, i, 4) is var top && top.Count == 4 && top[0].Text == "(" && top[2].Text == ")" && top[3].Text.ToUpperInvariant() == "PERCENT")
                {
                    i = tokens.IndexOf(top[3], i);
                    continue;
                }
                if (upper == "ISNULL")
                {
                    // ISNULL takes the type of its first argument: a decimal column stays decimal.
                    token = token with { Text = "IFNULL" };
                    var args = Next(tokens, i, 5);
                    if (args.Count == 5 && args[1].Kind == "i" && schema.DecimalColumns.Contains(args[1].Text.Split('.').Last()) && args[2].Text == "," && args[3].Text == "0")
                        tokens[tokens.IndexOf(args[3], i)] = args[3] with { Text = "0.0" };
                }
                else if (upper == "SCOPE_IDENTITY") token = token with { Text = "last_insert_rowid" };
                else if (upper.StartsWith("DBO.")) token = token with { Text = token.Text[4..] };
                else if (upper == "CAST") { i = TranslateCast(tokens, i, output, schema); continue; }
            }
            // '+' becomes '||' only next to a string literal, a CAST to char or text, or a column
            // in schema.TextColumns. Beside any other text expression it stays numeric addition in
            // SQLite, whereas SQL Server concatenates two string operands.
            if (token.Kind == "p" && token.Text == "+" && (IsText(Previous(output), schema) || IsText(Next(tokens, i, 1).FirstOrDefault(), schema)))
                token = token with { Text = "||" };
            output.Add(token);
        }
        return string.Concat(output.Select(t => t.Text));
    }

    // CAST(x AS varchar(n)) -> CAST(x AS TEXT); CAST(x AS decimal(p,s)) -> ROUND(CAST(x AS REAL), s).
    static int TranslateCast(List<Token> tokens, int start, List<Token> output, Schema schema)
    {
        int open = tokens.FindIndex(start + 1, t => t.Kind != "w");
        int depth = 0, close = open, asIndex = -1;
        for (; close < tokens.Count; close++)
        {
            if (tokens[close].Text == "(") depth++;
            else if (tokens[close].Text == ")" && --depth == 0) break;
            else if (depth == 1 && tokens[close].Text.ToUpperInvariant() == "AS") asIndex = close;
        }
        string inner = Translate(string.Concat(tokens.Skip(open + 1).Take(asIndex - open - 1).Select(t => t.Text)), schema);
        string type = string.Concat(tokens.Skip(asIndex + 1).Take(close - asIndex - 1).Select(t => t.Text)).Trim().ToLowerInvariant();
        var decimalType = Regex.Match(type, @"^(decimal|numeric)\s*(?:\(\s*\d+\s*(?:,\s*(\d+)\s*)?\))?$");
        // The precision p is ignored and the result stays a floating REAL rounded to s places, so
        // values too large for the type raise no overflow error, unlike SQL Server's decimal(p,s).
        string text = decimalType.Success
            ? $"ROUND(CAST({inner} AS REAL), {(decimalType.Groups[2].Success ? decimalType.Groups[2].Value : "0")})"
            : Regex.IsMatch(type, "char|text") ? $"CAST({inner} AS TEXT)" : $"CAST({inner} AS {type})";
        output.Add(new Token(Regex.IsMatch(type, "char|text") ? "s" : "i", text));
        return close;
    }

    static bool IsText(Token token, Schema schema) =>
        token != null && (token.Kind == "s" || (token.Kind == "i" && schema.TextColumns.Contains(token.Text.Split('.').Last())));

    static Token Previous(List<Token> output) => output.LastOrDefault(t => t.Kind != "w");

    static List<Token> Next(List<Token> tokens, int index, int count) =>
        tokens.Skip(index + 1).Where(t => t.Kind != "w").Take(count).ToList();
}
