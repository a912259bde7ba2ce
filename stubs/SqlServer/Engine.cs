// SQL Server stand-in: the SQL side. The catalog (sys.databases, sys.master_files) lives in
// master.sqlite; each database is a SQLite file at its data file's path, holding its tables
// and, in __objects, the procedures, functions and views created in it. Backup, restore,
// CREATE DATABASE and the object statements are carried out here; other statements go to
// SQLite after the few rewrites T-SQL needs. Paths from the client read '\' as '/'.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

sealed class SqlError : Exception
{
    public int Number { get; }

    public SqlError(int number, string message) : base(message) => Number = number;
}

enum ColumnKind { String, Int, Float, DateTime, Binary }

record Column(string Name, ColumnKind Kind);

sealed class Result
{
    public List<Column>? Columns;
    public List<object?[]> Rows = new();
    public int RowCount = -1;
    public List<string> Messages = new();
}

sealed class Engine
{
    public const int DatabaseVersion = 852;
    public readonly Version Version = new(13, 0, 1601);
    public string InstanceName { get; }
    /// <summary>
    /// Unlike SQL Server, where a default instance reports only the machine name, this name always
    /// carries a backslash and the instance name.
    /// </summary>
    public string ServerName => Environment.MachineName.ToUpperInvariant() + "\\" + InstanceName;
    public string VersionText => $"Microsoft SQL Server 2016 - {Version} (stand-in on SQLite {SqliteVersion}) (X64)";
    readonly string dataFolder;
    readonly string catalogFile;
    readonly object gate = new();
    string SqliteVersion => Catalog(c => Scalar(c, "SELECT sqlite_version()"))!.ToString()!;

    public Engine(string dataFolder, string instanceName)
    {
        this.dataFolder = dataFolder;
        InstanceName = instanceName;
        Directory.CreateDirectory(dataFolder);
        catalogFile = Path.Combine(dataFolder, "master.sqlite");
        Catalog(c =>
        {
            Exec(c, "CREATE TABLE IF NOT EXISTS databases(database_id INTEGER PRIMARY KEY, name TEXT UNIQUE COLLATE NOCASE, create_date TEXT, collation_name TEXT, state_desc TEXT)");
            Exec(c, "CREATE TABLE IF NOT EXISTS master_files(database_id INTEGER, file_id INTEGER, type INTEGER, name TEXT, physical_name TEXT)");
            string[] system = { "master", "tempdb", "model", "msdb" };
            for (int i = 0; i < system.Length; i++)
                if (Scalar(c, "SELECT COUNT(*) FROM databases WHERE database_id = $id", ("$id", i + 1)) is 0L)
                    AddDatabase(c, i + 1, system[i], system[i] == "master" ? catalogFile.Replace('/', '\\') : WindowsPath(system[i] + ".mdf"), WindowsPath(system[i] + "_log.ldf"), system[i], system[i] + "log");
            return 0;
        });
    }

    string WindowsPath(string file) => dataFolder + "\\" + file;

    public static string LocalPath(string path) => path.Replace('\\', '/');

    public T Catalog<T>(Func<SqliteConnection, T> work)
    {
        lock (gate)
        {
            using var c = new SqliteConnection("Data Source=" + catalogFile);
            c.Open();
            return work(c);
        }
    }

    public static object? Scalar(SqliteConnection c, string sql, params (string, object?)[] parameters)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (name, value) in parameters) cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
        return cmd.ExecuteScalar();
    }

    public static int Exec(SqliteConnection c, string sql, params (string, object?)[] parameters)
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (name, value) in parameters) cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
        return cmd.ExecuteNonQuery();
    }

    static void AddDatabase(SqliteConnection c, long id, string name, string dataFile, string logFile, string dataLogical, string logLogical)
    {
        // Every database gets the same fixed collation and the ONLINE state. SQL Server lets
        // CREATE DATABASE and RESTORE set the collation, but the CREATE DATABASE pattern here
        // accepts only a bare name, so options such as COLLATE or ON are not recognised.
        Exec(c, "INSERT INTO databases VALUES($id, $name, $date, 'SQL_Latin1_General_CP1_CI_AS', 'ONLINE')", ("$id", id), ("$name", name), ("$date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
        Exec(c, "INSERT INTO master_files VALUES($id, 1, 0, $logical, $file)", ("$id", id), ("$logical", dataLogical), ("$file", dataFile));
        Exec(c, "INSERT INTO master_files VALUES($id, 2, 1, $logical, $file)", ("$id", id), ("$logical", logLogical), ("$file", logFile));
    }

    /// <summary>The database's name as the catalog spells it, and its data file.</summary>
    public (string Name, string DataFile)? Find(string name) => Catalog(c =>
    {
        using var cmd = c.CreateCommand();
        cmd.CommandText = "SELECT d.name, f.physical_name FROM databases d JOIN master_files f ON f.database_id = d.database_id AND f.type = 0 WHERE d.name = $name";
        cmd.Parameters.AddWithValue("$name", name);
        using var r = cmd.ExecuteReader();
        return r.Read() ? (r.GetString(0), LocalPath(r.GetString(1))) : ((string, string)?)null;
    });

    public Session Open(string database)
    {
        if (Find(database) == null)
            throw new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed.");
        return new Session(this, database);
    }

    public void CreateDatabase(string name)
    {
        if (Find(name) != null)
            throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
        string data = WindowsPath(name + ".mdf"), log = WindowsPath(name + "_log.ldf");
        Catalog(c =>
        {
            AddDatabase(c, (long)Scalar(c, "SELECT MAX(database_id) + 1 FROM databases")!, name, data, log, name, name + "log");
            return 0;
        });
        File.WriteAllBytes(LocalPath(log), Array.Empty<byte>());
        using var db = new SqliteConnection("Data Source=" + LocalPath(data));
        db.Open();
        Session.EnsureObjectTable(db);
    }

    /// <summary>
    /// The backup file is a custom layout: the ASCII marker, a length-prefixed text header, a
    /// 64-bit length and a SQLite copy of the data file. It is not Microsoft Tape Format, so SQL
    /// Server cannot read files written here, and this code cannot read backups made by SQL Server.
    /// </summary>
    const string BackupMagic = "TDSBAK01";

    public void Backup(string database, string file, bool overwrite)
    {
        var found = Find(database) ?? throw new SqlError(911, $"Database '{database}' does not exist. Make sure that the name is entered correctly.");
        var files = Catalog(c => Files(c, found.Name));
        string copy = Path.GetTempFileName();
        File.Delete(copy);
        using (var db = new SqliteConnection("Data Source=" + found.DataFile + ";Pooling=False"))
        {
            db.Open();
            Exec(db, "VACUUM INTO $file", ("$file", copy));
        }
        byte[] data = File.ReadAllBytes(copy);
        File.Delete(copy);
        var header = new StringBuilder();
        header.Append($"ServerName={ServerName}\nDatabaseName={found.Name}\nDatabaseVersion={DatabaseVersion}\nBackupFinishDate={DateTime.Now:yyyy-MM-dd HH:mm:ss}\n");
        foreach (var (logical, physical, type) in files) header.Append($"File={type}|{logical}|{physical}\n");
        try
        {
            using var output = new FileStream(LocalPath(file), overwrite ? FileMode.Create : FileMode.Append);
            using var w = new BinaryWriter(output);
            w.Write(Encoding.ASCII.GetBytes(BackupMagic));
            w.Write(header.ToString());
            w.Write(data.LongLength);
            w.Write(data);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            // Every IO or access failure is reported as operating system error 3. SQL Server
            // reports the actual operating system error code.
            throw new SqlError(3201, $"Cannot open backup device '{file}'. Operating system error 3(The system cannot find the path specified.).");
        }
    }

    static List<(string, string, int)> Files(SqliteConnection c, string database)
    {
        var files = new List<(string, string, int)>();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "SELECT f.name, f.physical_name, f.type FROM master_files f JOIN databases d ON d.database_id = f.database_id WHERE d.name = $name ORDER BY f.file_id";
        cmd.Parameters.AddWithValue("$name", database);
        using var r = cmd.ExecuteReader();
        while (r.Read()) files.Add((r.GetString(0), r.GetString(1), r.GetInt32(2)));
        return files;
    }

    /// <summary>The backup sets in a backup file: each header's fields and the database bytes.</summary>
    public List<(Dictionary<string, string> Header, List<string[]> Files, byte[] Data)> ReadBackup(string file)
    {
        var sets = new List<(Dictionary<string, string>, List<string[]>, byte[])>();
        string path = LocalPath(file);
        if (!File.Exists(path))
            throw new SqlError(3201, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
        using var r = new BinaryReader(File.OpenRead(path));
        while (r.BaseStream.Position < r.BaseStream.Length)
        {
            byte[] magic = r.ReadBytes(BackupMagic.Length);
            if (Encoding.ASCII.GetString(magic) != BackupMagic)
                throw new SqlError(3241, $"The media family on device '{file}' is incorrectly formed. SQL Server cannot process this media family.");
            var header = new Dictionary<string, string>();
            var files = new List<string[]>();
            foreach (string line in r.ReadString().Split('\n', StringSplitOptions.RemoveEmptyEntries))
            {
                string[] pair = line.Split('=', 2);
                if (pair[0] == "File") files.Add(pair[1].Split('|')); else header[pair[0]] = pair[1];
            }
            sets.Add((header, files, r.ReadBytes((int)r.ReadInt64())));
        }
        return sets;
    }

    public void Restore(string database, string file, Dictionary<string, string> moves, bool replace)
    {
        var (header, files, data) = ReadBackup(file)[0];
        var existing = Find(database);
        if (existing != null && !replace && !header["DatabaseName"].Equals(database, StringComparison.OrdinalIgnoreCase))
            throw new SqlError(3154, $"The backup set holds a backup of a database other than the existing '{database}' database.");
        foreach (string logical in moves.Keys)
            if (!files.Any(f => f[1].Equals(logical, StringComparison.OrdinalIgnoreCase)))
                throw new SqlError(3234, $"Logical file '{logical}' is not part of database '{database}'. Use RESTORE FILELISTONLY to list the logical file names.");
        var targets = files.Select(f => (Type: int.Parse(f[0]), Logical: f[1], Physical: moves.FirstOrDefault(m => m.Key.Equals(f[1], StringComparison.OrdinalIgnoreCase)).Value ?? f[2])).ToList();
        foreach (var t in targets)
        {
            string? folder = Path.GetDirectoryName(LocalPath(t.Physical));
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                throw new SqlError(5133, $"Directory lookup for the file \"{t.Physical}\" failed with the operating system error 3(The system cannot find the path specified.).");
        }
        foreach (var t in targets)
        {
            string path = LocalPath(t.Physical);
            string temp = path + ".restoring";
            // Only the data file receives the backup bytes; each log file is restored as an empty
            // file.
            File.WriteAllBytes(temp, t.Type == 0 ? data : Array.Empty<byte>());
            File.Move(temp, path, true);
        }
        Catalog(c =>
        {
            long id = existing == null ? (long)Scalar(c, "SELECT MAX(database_id) + 1 FROM databases")! : (long)Scalar(c, "SELECT database_id FROM databases WHERE name = $name", ("$name", database))!;
            if (existing == null)
                Exec(c, "INSERT INTO databases VALUES($id, $name, $date, 'SQL_Latin1_General_CP1_CI_AS', 'ONLINE')", ("$id", id), ("$name", database), ("$date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
            Exec(c, "DELETE FROM master_files WHERE database_id = $id", ("$id", id));
            int fileId = 1;
            foreach (var t in targets)
                Exec(c, "INSERT INTO master_files VALUES($id, $fileId, $type, $logical, $file)", ("$id", id), ("$fileId", fileId++), ("$type", t.Type), ("$logical", t.Logical), ("$file", t.Physical));
            return 0;
        });
        SqliteConnection.ClearAllPools();
    }

    /// <summary>Fills the session's temporary copies of the catalog views.</summary>
    public void FillCatalogViews(SqliteConnection db, string database)
    {
        Exec(db, "CREATE TEMP TABLE IF NOT EXISTS sys_databases(database_id INTEGER, name TEXT, create_date DATETIME, collation_name TEXT, state_desc TEXT)");
        Exec(db, "CREATE TEMP TABLE IF NOT EXISTS sys_master_files(database_id INTEGER, file_id INTEGER, type INTEGER, name TEXT, physical_name TEXT, size INTEGER)");
        Exec(db, "CREATE TEMP TABLE IF NOT EXISTS sys_files(fileid INTEGER, name TEXT, filename TEXT, size INTEGER)");
        Exec(db, "DELETE FROM sys_databases; DELETE FROM sys_master_files; DELETE FROM sys_files");
        var (databases, files) = Catalog(c =>
        {
            var d = new List<object?[]>();
            var f = new List<object?[]>();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT database_id, name, create_date, collation_name, state_desc FROM databases";
                using var r = cmd.ExecuteReader();
                while (r.Read()) d.Add(new object?[] { r[0], r[1], r[2], r[3], r[4] });
            }
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT f.database_id, f.file_id, f.type, f.name, f.physical_name, d.name FROM master_files f JOIN databases d ON d.database_id = f.database_id";
                using var r = cmd.ExecuteReader();
                while (r.Read()) f.Add(new object?[] { r[0], r[1], r[2], r[3], r[4], r[5] });
            }
            return (d, f);
        });
        foreach (var row in databases)
            Exec(db, "INSERT INTO sys_databases VALUES($1, $2, $3, $4, $5)", ("$1", row[0]), ("$2", row[1]), ("$3", row[2]), ("$4", row[3]), ("$5", row[4]));
        foreach (var row in files)
        {
            string path = LocalPath((string)row[4]!);
            long pages = File.Exists(path) ? (new FileInfo(path).Length + 8191) / 8192 : 0;
            Exec(db, "INSERT INTO sys_master_files VALUES($1, $2, $3, $4, $5, $6)", ("$1", row[0]), ("$2", row[1]), ("$3", row[2]), ("$4", row[3]), ("$5", row[4]), ("$6", pages));
            if (((string)row[5]!).Equals(database, StringComparison.OrdinalIgnoreCase))
                Exec(db, "INSERT INTO sys_files VALUES($1, $2, $3, $4)", ("$1", row[1]), ("$2", row[3]), ("$3", row[4]), ("$4", pages));
        }
    }
}

sealed class Session
{
    const string Name = @"(?:\[(?<{0}>[^\]]+)\]|N?'(?<{0}>(?:[^']|'')*)'|(?<{0}>[\w$#]+))";
    static readonly string ObjectName = @"(?:(?:\[dbo\]|dbo)\.)?" + string.Format(Name, "name");
    static readonly Regex Backup = new(@"^BACKUP\s+DATABASE\s+" + string.Format(Name, "db") + @"\s+TO\s+DISK\s*=\s*" + string.Format(Name, "file") + @"(?:\s+WITH\s+(?<options>.*))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex HeaderOnly = new(@"^RESTORE\s+HEADERONLY\s+FROM\s+DISK\s*=\s*" + string.Format(Name, "file") + @"(?:\s+WITH\s+.*)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex Restore = new(@"^RESTORE\s+DATABASE\s+" + string.Format(Name, "db") + @"\s+FROM\s+DISK\s*=\s*" + string.Format(Name, "file") + @"(?:\s+WITH\s+(?<options>.*))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
    static readonly Regex Move = new(@"MOVE\s+" + string.Format(Name, "logical") + @"\s+TO\s+" + string.Format(Name, "file"), RegexOptions.IgnoreCase);
    /// <summary>
    /// CREATE DATABASE accepts only a bare database name here, so options such as COLLATE or ON are
    /// not recognised.
    /// </summary>
    static readonly Regex CreateDatabase = new(@"^CREATE\s+DATABASE\s+" + string.Format(Name, "db") + @"$", RegexOptions.IgnoreCase);
    static readonly Regex Use = new(@"^USE\s+" + string.Format(Name, "db") + @"$", RegexOptions.IgnoreCase);
    static readonly Regex CreateObject = new(@"^CREATE\s+(?<kind>PROCEDURE|PROC|FUNCTION|VIEW)\s+" + ObjectName, RegexOptions.IgnoreCase);
    static readonly Regex DropObject = new(@"^DROP\s+(?<kind>PROCEDURE|PROC|FUNCTION|VIEW)\s+" + ObjectName + "$", RegexOptions.IgnoreCase);
    static readonly Regex StatementKeyword = new(@"^(SELECT|WITH|INSERT|UPDATE|DELETE|MERGE|TRUNCATE|SET|DECLARE|IF|ELSE|BEGIN|END|WHILE|BREAK|CONTINUE|RETURN|GOTO|WAITFOR|EXEC|EXECUTE|PRINT|RAISERROR|THROW|COMMIT|ROLLBACK|SAVE|CREATE|ALTER|DROP|OPEN|FETCH|CLOSE|DEALLOCATE|GRANT|DENY|REVOKE|DBCC|BACKUP|RESTORE|BULK|CHECKPOINT)$", RegexOptions.IgnoreCase);
    static readonly Regex CrossDatabase = new(@"(?:\[(?<db>[^\]]+)\]|(?<db>\w+))\.(?:\[dbo\]|dbo)\.", RegexOptions.IgnoreCase);

    readonly Engine engine;
    readonly string loginDatabase;
    SqliteConnection db = null!;
    readonly HashSet<string> attached = new(StringComparer.OrdinalIgnoreCase);
    public string Database { get; private set; } = "";

    public Session(Engine engine, string database)
    {
        this.engine = engine;
        loginDatabase = database;
        Switch(database);
    }

    public void Reset() => Switch(loginDatabase);

    void Switch(string database)
    {
        var found = engine.Find(database) ?? throw new SqlError(911, $"Database '{database}' does not exist. Make sure that the name is entered correctly.");
        db?.Dispose();
        attached.Clear();
        db = new SqliteConnection("Data Source=" + found.DataFile + ";Pooling=False");
        db.Open();
        EnsureObjectTable(db);
        Engine.Exec(db, "CREATE TEMP VIEW sys_objects AS SELECT object_id, name, type FROM main.__objects UNION ALL SELECT -rowid, name, 'U' FROM main.sqlite_master WHERE type = 'table' AND name <> '__objects'");
        Engine.Exec(db, "CREATE TEMP VIEW sys_views AS SELECT object_id, name, type FROM main.__objects WHERE type = 'V'");
        // OBJECT_ID is registered with one argument and looks only in __objects. Unlike SQL
        // Server, it gives null for tables and takes no object-type argument.
        db.CreateFunction("OBJECT_ID", (string? name) => ObjectId(name));
        Database = found.Name;
    }

    public static void EnsureObjectTable(SqliteConnection c) =>
        Engine.Exec(c, "CREATE TABLE IF NOT EXISTS __objects(object_id INTEGER PRIMARY KEY, name TEXT UNIQUE COLLATE NOCASE, type TEXT, definition TEXT)");

    long? ObjectId(string? name)
    {
        if (name == null) return null;
        string last = name.Split('.').Last().Trim('[', ']');
        return Engine.Scalar(db, "SELECT object_id FROM __objects WHERE name = $name", ("$name", last)) as long?;
    }

    public IEnumerable<Result> Execute(string sql, Dictionary<string, object?> parameters)
    {
        foreach (string statement in Split(Substitute(sql, parameters)))
            yield return Run(statement);
    }

    /// <summary>Puts each parameter's value into the text as a literal.</summary>
    static string Substitute(string sql, Dictionary<string, object?> parameters)
    {
        if (parameters.Count == 0) return sql;
        // Parameters are pasted into the text as literals rather than sent as typed parameters,
        // unlike sp_executesql. A value's type reaches SQLite only through the literal's form:
        // quoted text, a bare number, or 1 and 0 for a bool.
        return Regex.Replace(sql, @"(?<![@\w])@\w+", m => parameters.TryGetValue(m.Value, out var v) ? Literal(v) : m.Value);
    }

    static string Literal(object? value) => value switch
    {
        null => "NULL",
        string s => "N'" + s.Replace("'", "''") + "'",
        bool b => b ? "1" : "0",
        DateTime d => "'" + d.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'",
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => "N'" + value.ToString()!.Replace("'", "''") + "'",
    };

    /// <summary>Splits a batch at semicolons outside quotes and brackets; a procedure, function
    /// or view definition is one statement.</summary>
    static IEnumerable<string> Split(string sql)
    {
        if (CreateObject.IsMatch(sql.Trim()))
        {
            yield return sql.Trim();
            yield break;
        }
        var current = new StringBuilder();
        char quote = '\0';
        foreach (char ch in sql)
        {
            if (quote != '\0')
            {
                if (ch == quote) quote = '\0';
            }
            else if (ch == '\'' || ch == '"') quote = ch;
            else if (ch == '[') quote = ']';
            else if (ch == ';')
            {
                if (current.ToString().Trim() != "") yield return current.ToString().Trim();
                current.Clear();
                continue;
            }
            current.Append(ch);
        }
        if (current.ToString().Trim() != "") yield return current.ToString().Trim();
    }

    static string Value(Match m, string group) => m.Groups[group].Value.Replace("''", "'");

    Result Run(string statement)
    {
        var result = new Result();
        statement = Regex.Replace(statement, @"^(\s*--[^\n]*(\n|$))+", "").Trim();
        if (statement == "") return result;
        Match m;
        if ((m = Backup.Match(statement)).Success)
        {
            string options = m.Groups["options"].Value;
            bool overwrite = Regex.IsMatch(options, @"(?<!NO)\b(FORMAT|INIT)\b", RegexOptions.IgnoreCase);
            engine.Backup(Value(m, "db"), Value(m, "file"), overwrite);
            result.Messages.Add($"BACKUP DATABASE successfully processed.");
        }
        else if ((m = HeaderOnly.Match(statement)).Success)
        {
            string[] names = { "BackupName", "ServerName", "DatabaseName", "DatabaseVersion", "BackupFinishDate" };
            result.Columns = names.Select(n => new Column(n, n == "DatabaseVersion" ? ColumnKind.Int : ColumnKind.String)).ToList();
            foreach (var set in engine.ReadBackup(Value(m, "file")))
                result.Rows.Add(new object?[] { null, set.Header["ServerName"], set.Header["DatabaseName"], long.Parse(set.Header["DatabaseVersion"]), set.Header["BackupFinishDate"] });
        }
        else if ((m = Restore.Match(statement)).Success)
        {
            string options = m.Groups["options"].Value;
            // Only MOVE and REPLACE are read from the options. Others, such as FILE = n, are
            // ignored, and Engine.Restore always restores the first backup set in the file.
            var moves = Move.Matches(options).ToDictionary(x => Value(x, "logical"), x => Value(x, "file"), StringComparer.OrdinalIgnoreCase);
            bool replace = Regex.IsMatch(options, @"\bREPLACE\b", RegexOptions.IgnoreCase);
            // Only this session's current database counts as in use. SQL Server also refuses when
            // any other connection is using the database.
            if (Value(m, "db").Equals(Database, StringComparison.OrdinalIgnoreCase))
                throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.");
            engine.Restore(Value(m, "db"), Value(m, "file"), moves, replace);
            result.Messages.Add("RESTORE DATABASE successfully processed.");
        }
        else if ((m = CreateDatabase.Match(statement)).Success)
        {
            engine.CreateDatabase(Value(m, "db"));
        }
        else if ((m = Use.Match(statement)).Success)
        {
            Switch(Value(m, "db"));
        }
        else if ((m = CreateObject.Match(statement)).Success)
        {
            CreateModule(m, statement);
        }
        else if ((m = DropObject.Match(statement)).Success)
        {
            string type = Kind(m.Groups["kind"].Value, "");
            string name = Value(m, "name");
            if (Engine.Exec(db, "DELETE FROM __objects WHERE name = $name AND substr(type, 1, 1) = $type", ("$name", name), ("$type", type.Substring(0, 1))) == 0)
                throw new SqlError(3701, $"Cannot drop the {KindName(m.Groups["kind"].Value)} '{name}', because it does not exist or you do not have permission.");
        }
        else if (Regex.IsMatch(statement, @"^PRINT\s", RegexOptions.IgnoreCase))
        {
            result.Messages.Add(Regex.Replace(statement.Substring(6).Trim(), @"^N?'(.*)'$", "$1", RegexOptions.Singleline).Replace("''", "'"));
        }
        else
        {
            return Sqlite(statement);
        }
        return result;
    }

    static string KindName(string kind) => kind.ToUpperInvariant() switch { "VIEW" => "view", "FUNCTION" => "function", _ => "procedure" };

    static string Kind(string kind, string definition) => kind.ToUpperInvariant() switch
    {
        "VIEW" => "V",
        "FUNCTION" => Regex.IsMatch(definition, @"\bRETURNS\s+TABLE\b", RegexOptions.IgnoreCase) ? "IF" : Regex.IsMatch(definition, @"\bRETURNS\s+@", RegexOptions.IgnoreCase) ? "TF" : "FN",
        _ => "P",
    };

    /// <summary>Keeps a procedure, function or view in __objects, after each statement of its
    /// body has begun with a T-SQL statement keyword (or a label) and SQLite has parsed the
    /// queries among them. A view must also name tables that exist; the others resolve
    /// names when they run, as on SQL Server.</summary>
    void CreateModule(Match m, string statement)
    {
        string name = Value(m, "name");
        string kind = m.Groups["kind"].Value;
        var body = Regex.Match(statement, @"\bAS\b(?<body>.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        if (!body.Success)
            throw new SqlError(102, $"Incorrect syntax near '{statement.Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Last()}'.");
        string text = Regex.Replace(body.Groups["body"].Value.Trim(), @"^BEGIN\b|\bEND$", "", RegexOptions.IgnoreCase);
        foreach (string part in Split(text))
        {
            string check = Regex.Replace(part.Trim(), @"^RETURN\s*\(?(?=\s*SELECT)", "", RegexOptions.IgnoreCase).TrimEnd(')');
            string first = Regex.Match(check, @"^\w+").Value;
            if (first != "" && !StatementKeyword.IsMatch(first) && !check.StartsWith(first + ":"))
                throw new SqlError(102, $"Incorrect syntax near '{first}'.");
            if (!Regex.IsMatch(check, @"^(SELECT|WITH|INSERT|UPDATE|DELETE)\b", RegexOptions.IgnoreCase)) continue;
            try
            {
                Engine.Exec(db, "EXPLAIN " + Rewrite(check));
            }
            catch (SqliteException e)
            {
                var near = Regex.Match(e.Message, "near \"(.*?)\": syntax error");
                if (near.Success) throw new SqlError(102, $"Incorrect syntax near '{near.Groups[1].Value}'.");
                var missing = Regex.Match(e.Message, "no such table: ([\\w.]+)");
                if (missing.Success && kind.Equals("VIEW", StringComparison.OrdinalIgnoreCase))
                    throw new SqlError(208, $"Invalid object name '{missing.Groups[1].Value}'.");
                if (e.Message.Contains("incomplete input"))
                    throw new SqlError(102, $"Incorrect syntax near '{check.Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Last()}'.");
                if (!Regex.IsMatch(e.Message, "no such (table|column)|unrecognized token: \"@"))
                    throw new SqlError(102, "Incorrect syntax: " + e.Message);
            }
        }
        try
        {
            Engine.Exec(db, "INSERT INTO __objects(name, type, definition) VALUES($name, $type, $definition)", ("$name", name), ("$type", Kind(kind, statement)), ("$definition", statement));
        }
        catch (SqliteException)
        {
            throw new SqlError(2714, $"There is already an object named '{name}' in the database.");
        }
    }

    /// <summary>The few rewrites that turn T-SQL into SQLite.</summary>
    string Rewrite(string sql)
    {
        sql = CrossDatabase.Replace(sql, m => Attach(m.Groups["db"].Value) + ".");
        sql = Regex.Replace(sql, @"\bsys\.(\w+)", "sys_$1", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bSYSFILES\b", "sys_files", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"@@VERSION\b", "'" + engine.VersionText.Replace("'", "''") + "'", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bGETDATE\(\)", "datetime('now', 'localtime')", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bISNULL\(", "IFNULL(", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"(?<![\w'])N'", "'");
        var top = Regex.Match(sql, @"^\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?\s", RegexOptions.IgnoreCase);
        // TOP is rewritten only at the very start of a statement, so a TOP inside a subquery, a
        // CTE, or an INSERT ... SELECT reaches SQLite unchanged.
        if (top.Success) sql = "SELECT " + sql.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
        return sql;
    }

    string Attach(string database)
    {
        if (database.Equals(Database, StringComparison.OrdinalIgnoreCase)) return "main";
        string alias = "\"" + database.Replace("\"", "\"\"") + "\"";
        if (attached.Add(database))
        {
            var found = engine.Find(database);
            if (found == null)
            {
                attached.Remove(database);
                throw new SqlError(911, $"Database '{database}' does not exist. Make sure that the name is entered correctly.");
            }
            Engine.Exec(db, "ATTACH DATABASE $file AS " + alias, ("$file", found.Value.DataFile));
        }
        return alias;
    }

    Result Sqlite(string statement)
    {
        var result = new Result();
        string sql = Rewrite(statement);
        if (sql.Contains("sys_", StringComparison.OrdinalIgnoreCase)) engine.FillCatalogViews(db, Database);
        try
        {
            using var cmd = db.CreateCommand();
            cmd.CommandText = sql;
            using var r = cmd.ExecuteReader();
            if (r.FieldCount == 0)
            {
                result.RowCount = r.RecordsAffected;
                return result;
            }
            while (r.Read())
            {
                var row = new object?[r.FieldCount];
                for (int i = 0; i < r.FieldCount; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                result.Rows.Add(row);
            }
            result.Columns = Enumerable.Range(0, r.FieldCount).Select(i => new Column(r.GetName(i), KindOf(r, i, result.Rows))).ToList();
        }
        catch (SqliteException e)
        {
            var missing = Regex.Match(e.Message, "no such table: ([\\w.]+)");
            if (missing.Success) throw new SqlError(208, $"Invalid object name '{missing.Groups[1].Value}'.");
            var near = Regex.Match(e.Message, "near \"(.*?)\": syntax error");
            if (near.Success) throw new SqlError(102, $"Incorrect syntax near '{near.Groups[1].Value}'.");
            var column = Regex.Match(e.Message, "no such column: ([\\w.]+)|has no column named (\\w+)");
            if (column.Success) throw new SqlError(207, $"Invalid column name '{column.Groups[1].Value}{column.Groups[2].Value}'.");
            // SQLite errors that match none of the patterns above surface as number 50000 with
            // SQLite's own message, whereas SQL Server would raise a specific error number.
            throw new SqlError(50000, e.Message);
        }
        return result;
    }

    static ColumnKind KindOf(SqliteDataReader r, int i, List<object?[]> rows)
    {
        string declared = "";
        try { declared = r.GetDataTypeName(i).ToUpperInvariant(); } catch (InvalidOperationException) { }
        if (declared.Contains("DATE")) return ColumnKind.DateTime;
        object? sample = rows.Select(row => row[i]).FirstOrDefault(v => v != null);
        // A column's type comes from a DATE in its declared type or from its first non-null value,
        // so a column with no rows, or only nulls, is reported as String.
        return sample switch
        {
            long => ColumnKind.Int,
            double => ColumnKind.Float,
            byte[] => ColumnKind.Binary,
            _ => ColumnKind.String,
        };
    }
}
