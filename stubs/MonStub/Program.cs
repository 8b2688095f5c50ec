// Стенд-ин веб-сервиса мониторинга MonWebService (не настоящий сервис): SOAP 1.1 на HttpListener,
// данные в SQLite (Mono.Data.Sqlite), схема и начальные данные из seed.sql.
// Запуск: mono MonStub.exe [префикс, напр. http://127.0.0.1:8080/] [файл базы]
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using Mono.Data.Sqlite;

namespace MonStub
{
    public class Program
    {
        const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        const string Xsd = "http://www.w3.org/2001/XMLSchema";
        const string Tns = "http://tempuri.org/";

        readonly SqliteConnection db;
        readonly HttpListener listener = new HttpListener();
        readonly string prefix;

        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
            string dbFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mon.db");
            Start(prefix, dbFile);
            Console.WriteLine("MonStub слушает " + prefix + " (база " + dbFile + ")");
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Открывает (или создаёт из seed.sql) базу и начинает отвечать на запросы в фоновом потоке.</summary>
        public static Program Start(string prefix, string dbFile)
        {
            var p = new Program(prefix, dbFile);
            new Thread(p.Serve) { IsBackground = true }.Start();
            return p;
        }

        Program(string prefix, string dbFile)
        {
            bool fresh = !File.Exists(dbFile);
            db = new SqliteConnection("Data Source=" + dbFile + ";BinaryGUID=False");
            db.Open();
            if (fresh)
                using (var seed = new StreamReader(typeof(Program).Assembly.GetManifestResourceStream("seed.sql")))
                    Command(seed.ReadToEnd()).ExecuteNonQuery();
            listener.Prefixes.Add(this.prefix = prefix);
            listener.Start();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                byte[] answer;
                try
                {
                    answer = Envelope(w => Handle(ctx.Request, w));
                    ctx.Response.StatusCode = 200;
                }
                catch (Exception ex)
                {
                    if (ex is System.Reflection.TargetInvocationException) ex = ex.InnerException;
                    answer = Envelope(w =>
                    {
                        w.WriteStartElement("soap", "Fault", Soap);
                        w.WriteElementString("faultcode", "soap:Server");
                        w.WriteElementString("faultstring", ex.Message);
                        w.WriteEndElement();
                    });
                    ctx.Response.StatusCode = 500;
                }
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = answer.Length;
                ctx.Response.OutputStream.Write(answer, 0, answer.Length);
                ctx.Response.Close();
            }
        }

        static byte[] Envelope(Action<XmlWriter> body)
        {
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soap", "Envelope", Soap);
                w.WriteAttributeString("xmlns", "xsi", null, Xsi);
                w.WriteAttributeString("xmlns", "xsd", null, Xsd);
                w.WriteStartElement("soap", "Body", Soap);
                body(w);
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        void Handle(HttpListenerRequest request, XmlWriter w)
        {
            var doc = new XmlDocument();
            doc.Load(request.InputStream);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("soap", Soap);
            ns.AddNamespace("t", Tns);
            XmlElement call = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
            string method = call.LocalName;
            object result;
            if (method == "GetWebServicesList")
                result = Monitorings();
            else if (method == "GetMonitoringInfo")
                result = Command("SELECT srvcname FROM Monitorings WHERE '/' || path = @p0", request.Url.AbsolutePath).ExecuteScalar() ?? "";
            else
            {
                string proc = call["procName", Tns].InnerText;
                var args = new List<object>();
                var list = call["parameters", Tns];
                if (list != null)
                    foreach (XmlElement item in list.ChildNodes)
                        args.Add(Value(item));
                if (proc != "[dbo].[Auth]")
                {
                    var user = doc.SelectSingleNode("/soap:Envelope/soap:Header/t:UserCredentials", ns);
                    if (user == null || Convert.ToInt64(Command("SELECT COUNT(*) FROM Logins WHERE Code = @p0 AND Password = @p1",
                            user["userName", Tns]?.InnerText, user["userPassword", Tns]?.InnerText).ExecuteScalar()) == 0)
                        throw new Exception("Доступ запрещён: неверные учётные данные");
                }
                result = Execute(method, proc, args.ToArray());
            }

            w.WriteStartElement(method + "Response", Tns);
            w.WriteStartElement(method + "Result", Tns);
            if (result is DataTable)
            {
                ((DataTable)result).WriteXmlSchema(w);
                ((DataTable)result).WriteXml(w, XmlWriteMode.DiffGram);
            }
            else if (method == "ExecuteScalarP")
            {
                if (result == null || result is DBNull)
                    w.WriteAttributeString("xsi", "nil", Xsi, "true");
                else
                {
                    w.WriteAttributeString("xsi", "type", Xsi, result is long || result is int ? "xsd:int" : "xsd:string");
                    w.WriteString(result.ToString());
                }
            }
            else
                w.WriteString(result.ToString());
            w.WriteEndElement();
            w.WriteEndElement();
        }

        // Значение элемента anyType по его xsi:type; bool идёт в SQLite как 1/0.
        static object Value(XmlElement item)
        {
            if (item.GetAttribute("nil", Xsi) == "true")
                return DBNull.Value;
            string type = item.GetAttribute("type", Xsi);
            type = type.Substring(type.IndexOf(':') + 1);
            switch (type)
            {
                case "int": return XmlConvert.ToInt32(item.InnerText);
                case "boolean": return XmlConvert.ToBoolean(item.InnerText) ? 1 : 0;
                case "guid": return new Guid(item.InnerText);
                default: return item.InnerText;
            }
        }

        DataTable Monitorings()
        {
            DataTable dt = Table("SELECT srvcname, path AS dbinfo FROM Monitorings ORDER BY srvcname");
            foreach (DataRow r in dt.Rows)
                r["dbinfo"] = prefix + r["dbinfo"];
            dt.AcceptChanges();
            return dt;
        }

        SqliteCommand Command(string sql, params object[] args)
        {
            var cmd = new SqliteCommand(sql, db);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return cmd;
        }

        DataTable Table(string sql, params object[] args)
        {
            var dt = new DataTable("Table");
            using (var cmd = Command(sql, args))
                new SqliteDataAdapter(cmd).Fill(dt);
            return dt;
        }

        object Execute(string method, string proc, object[] args)
        {
            if (proc == "[dbo].[CreateGraduateEmptyByFormSC2x]")
                return CreateGraduate(args[0], args[1], "", "", DBNull.Value, DBNull.Value);
            if (proc == "[dbo].[CreateGraduateByFormSC2x]")
                return CreateGraduate(args[0], args[1], (string)args[2], (string)args[3], args[6], args[7]);
            string sql;
            if (!Procedures.TryGetValue(proc, out sql))
                throw new Exception("Неизвестная процедура " + proc);
            if (method == "ExecuteDataTableP")
                return Table(sql, args);
            using (var cmd = Command(sql, args))
                return method == "ExecuteScalarP" ? cmd.ExecuteScalar() : (object)cmd.ExecuteNonQuery();
        }

        // Человекоэкзамен с ответом на каждое задание экзамена варианта; answ1/answ2 - "a;b;c;" для частей 1 и 2.
        int CreateGraduate(object student, object variant, string answ1, string answ2, object mark, object secondVariant)
        {
            Guid graduate = Guid.NewGuid();
            string[][] answers = { answ1.Split(';'), answ2.Split(';') };
            using (var tr = db.BeginTransaction())
            {
                Command("INSERT INTO Graduates (ID, StudentID, VariantID, Mark, SecondVariant) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    graduate, student, variant, mark, secondVariant).ExecuteNonQuery();
                DataTable tasks = Table("SELECT t.Part, t.Num FROM Tasks t JOIN Variants v ON v.ExamID = t.ExamID WHERE v.ID = @p0", variant);
                foreach (DataRow t in tasks.Rows)
                {
                    string[] part = answers[(int)t["Part"] - 1];
                    int num = (int)t["Num"];
                    Command("INSERT INTO Answers (ID, GraduateID, Part, Num, Answer) VALUES (@p0, @p1, @p2, @p3, @p4)",
                        Guid.NewGuid(), graduate, t["Part"], num, num <= part.Length ? part[num - 1] : "").ExecuteNonQuery();
                }
                tr.Commit();
            }
            return 1;
        }

        static readonly Dictionary<string, string> Procedures = new Dictionary<string, string>
        {
            { "[dbo].[Auth]", "SELECT SchoolID, SchoolName, AreaID FROM Logins WHERE Code = @p0 AND Password = @p1" },
            { "[dbo].[GetMonitoringSettings]", "SELECT AutoRecheckAnswersAfterSchoolModify FROM Settings" },
            { "[dbo].[GetExamList]", "SELECT ID, ExamName, SchoolExamResultRight, IsPrevMarkNeeded, PrevMarkName, IsSecondVariantNeeded, SecondVariantList " +
                "FROM Exams WHERE ID IN (SELECT ExamID FROM AreaExams WHERE AreaID = (SELECT AreaID FROM Logins WHERE SchoolID = @p0) " +
                "OR @p0 = '00000000-0000-0000-0000-000000000000') ORDER BY ExamName" },
            { "[dbo].[GetStudentsList]", "SELECT s.ID AS StudentID, s.StudentInfo, g.ID AS GraduateID, g.VariantID FROM Students s " +
                "LEFT JOIN Graduates g ON g.StudentID = s.ID AND g.VariantID IN (SELECT ID FROM Variants WHERE ExamID = @p1) " +
                "WHERE s.SchoolID = @p0 AND (@p2 OR g.ID IS NULL) ORDER BY s.StudentInfo" },
            { "[dbo].[GetVariantList]", "SELECT ID, Descr AS \"Описание\" FROM Variants WHERE ExamID = @p0 ORDER BY Descr" },
            { "[dbo].[GetExamStructureExt]", "SELECT Part AS \"Часть\", Num AS \"Номер в части\", AnswerIsScore, RegExp, MaxScore AS \"Макс. балл\", " +
                "Allowed AS \"Разрешённые символы\" FROM Tasks WHERE ExamID = @p0 ORDER BY Part, Num" },
            { "[dbo].[GetGraduateAnswers]", "SELECT ID, Part AS PartNumber, Num AS TaskNumber, Answer FROM Answers WHERE GraduateID = @p0 ORDER BY Part, Num" },
            { "[dbo].[GetGraduateMark]", "SELECT IFNULL(Mark, '') FROM Graduates WHERE ID = @p0" },
            { "[dbo].[GetGraduateSecondVariant]", "SELECT IFNULL(SecondVariant, '') FROM Graduates WHERE ID = @p0" },
            { "[dbo].[ModifyAnswer]", "UPDATE Answers SET Answer = @p1 WHERE ID = @p0" },
            { "[dbo].[ModifyPrevMark]", "UPDATE Graduates SET Mark = @p1 WHERE ID = @p0" },
            { "[dbo].[ModifySecondVariant]", "UPDATE Graduates SET SecondVariant = @p1 WHERE ID = @p0" },
            { "[dbo].[ChangeGraduateVariant]", "UPDATE Graduates SET VariantID = @p1 WHERE ID = @p0" },
            // Ответное задание: максимальный балл при совпадении с ключом варианта, иначе 0; балльное: введённое число (x/х/нп дают 0).
            { "[dbo].[CheckGraduateAnswers]", "UPDATE Answers SET Score = (SELECT CASE WHEN t.AnswerIsScore THEN CAST(Answers.Answer AS INTEGER) " +
                "WHEN k.Answer = Answers.Answer THEN t.MaxScore ELSE 0 END FROM Graduates g JOIN Variants v ON v.ID = g.VariantID " +
                "JOIN Tasks t ON t.ExamID = v.ExamID AND t.Part = Answers.Part AND t.Num = Answers.Num " +
                "LEFT JOIN AnswerKeys k ON k.VariantID = g.VariantID AND k.Part = Answers.Part AND k.Num = Answers.Num " +
                "WHERE g.ID = Answers.GraduateID) WHERE GraduateID = @p0" },
        };
    }
}
