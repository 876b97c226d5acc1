// Stand-in for the head office web service, for tests and local runs; it is not the real service.
// It answers on http://127.0.0.1:<port>/api/v1/ the XML posts of AlteRia (registerLocation.php,
// checkLocationRegistration.php) and of the Sales Report service (salesReport/...), and keeps what it
// is sent under <data folder>/<franchise>/<location>/: APIKey.txt, salesReports/<yyyy-MM-dd>.xml and
// confirmSync.xml.
//   dotnet HeadOffice.dll <port> <data folder> <master ID> <master pass>
using System.Net;
using System.Text;
using System.Xml;

int port = int.Parse(args[0]);
string dataFolder = Path.GetFullPath(args[1]);
string masterID = args[2], masterPASS = args[3];
var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/api/v1/");
listener.Start();
Console.WriteLine($"head office on http://127.0.0.1:{port}/api/v1/, data in {dataFolder}");
Console.WriteLine("ready");
while (true)
{
    var context = listener.GetContext();
    string answer = null;
    try
    {
        var request = new XmlDocument();
        request.Load(context.Request.InputStream);
        answer = Handle(context.Request.Url.AbsolutePath, request.DocumentElement);
        if (answer == null)
            context.Response.StatusCode = 401;
    }
    catch (Exception e)
    {
        Console.WriteLine(e.Message);
        context.Response.StatusCode = 400;
    }
    var body = Encoding.UTF8.GetBytes(answer ?? "");
    context.Response.ContentType = "application/xml";
    context.Response.OutputStream.Write(body);
    context.Response.Close();
}

// The answer's XML, or null when the master credentials do not match.
string Handle(string path, XmlElement request)
{
    string Text(string name) => request.SelectSingleNode(name)?.InnerText ?? "";
    string folder = Path.Combine(dataFolder, Text("franchiseName"), Text("location"));
    string keyFile = Path.Combine(folder, "APIKey.txt");
    string reports = Path.Combine(folder, "salesReports");
    switch (path)
    {
        case "/api/v1/registerLocation.php":
            if (Text("masterID") != masterID || Text("masterPASS") != masterPASS)
                return null;
            Directory.CreateDirectory(folder);
            if (!File.Exists(keyFile))
                File.WriteAllText(keyFile, Guid.NewGuid().ToString("N"));
            return Response("SyletroAPIResponse", ("APIKey", File.ReadAllText(keyFile)), ("location", Text("location")));
        case "/api/v1/checkLocationRegistration.php":
            return Response("SyletroAPIResponse", ("registered", File.Exists(keyFile) ? "YES" : "NO"));
        case "/api/v1/salesReport/getMissingSalesDatas.php":
            // The service sends syncStartDate in its culture's format, which is this machine's.
            var missing = new StringBuilder("<DorleRoAPIResponse><missingDates>");
            for (var day = DateTime.Parse(Text("syncStartDate")).Date; day < DateTime.Today; day = day.AddDays(1))
                if (!File.Exists(Path.Combine(reports, day.ToString("yyyy-MM-dd") + ".xml")))
                    missing.Append("<date>" + day.ToString("yyyy-MM-dd") + "</date>");
            return missing.Append("</missingDates></DorleRoAPIResponse>").ToString();
        case "/api/v1/salesReport/setSalesReports.php":
            Directory.CreateDirectory(reports);
            var salesDatas = request.SelectNodes("salesDatas/salesData");
            foreach (XmlNode salesData in salesDatas)
                File.WriteAllText(Path.Combine(reports, salesData["salesDate"].InnerText + ".xml"), salesData.OuterXml);
            return Response("DorleRoAPIResponse", ("stored", salesDatas.Count.ToString()));
        case "/api/v1/salesReport/confirmSync.php":
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "confirmSync.xml"), "<confirmSync>" + request["customNames"].OuterXml + request["syncVersion"].OuterXml + "</confirmSync>");
            return Response("DorleRoAPIResponse");
        default:
            throw new InvalidOperationException("No such page: " + path);
    }
}

static string Response(string root, params (string Name, string Value)[] elements)
{
    var doc = new XmlDocument();
    var node = doc.AppendChild(doc.CreateElement(root));
    foreach (var (name, value) in elements)
        node.AppendChild(doc.CreateElement(name)).InnerText = value;
    return doc.OuterXml;
}
