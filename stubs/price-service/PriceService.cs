// Stand-in for the web price service that the gold programs read their prices panel from
// (http://webservice.example:8080/Pr/Get/Lantevio/lantevio_1401), which cannot be reached here.
// A small HTTP server on 127.0.0.1: GET /Pr/Get/Lantevio/lantevio_1401 answers with the prices of
// prices.json (beside this file, or the file given) as one JSON object of strings, plus TimeRead,
// the moment it served them; any other path gets a reply that contains "Error". The program reaches
// it through its proxy setting (http_proxy), so a request may carry the absolute URL.
// Usage: mono PriceService.exe [port] [prices.json]; port 0 takes a free one. Prints "listening on PORT".
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

static class PriceService
{
    static void Main(string[] args)
    {
        var pricesFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "prices.json");
        var listener = new TcpListener(IPAddress.Loopback, args.Length > 0 ? int.Parse(args[0]) : 0);
        listener.Start();
        Console.WriteLine("listening on " + ((IPEndPoint)listener.LocalEndpoint).Port);
        while (true)
        {
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var request = (reader.ReadLine() ?? "").Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                var path = request.Length > 1 ? Regex.Replace(request[1], "^[a-zA-Z]+://[^/]*", "") : "";
                string body;
                try
                {
                    body = request[0] == "GET" && path == "/Pr/Get/Lantevio/lantevio_1401" ? Prices(pricesFile) : "{\"Error\":\"not found\"}";
                }
                catch (Exception e)
                {
                    body = "{\"Error\":\"" + e.Message.Replace("\"", "'") + "\"}";
                }
                var bytes = Encoding.UTF8.GetBytes(body);
                var head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: "
                    + bytes.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                stream.Write(bytes, 0, bytes.Length);
            }
        }
    }

    /// <summary>The flat object of prices.json, written compact with string values, and TimeRead.</summary>
    static string Prices(string file)
    {
        var pairs = Regex.Matches(File.ReadAllText(file), "\"([^\"]+)\"\\s*:\\s*(?:\"([^\"]*)\"|([^,}\\s]+))").Cast<Match>()
            .Select(m => "\"" + m.Groups[1].Value + "\":\"" + m.Groups[2].Value + m.Groups[3].Value + "\"");
        return "{" + string.Join(",", pairs.Concat(new[] { "\"TimeRead\":\"" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\"" })) + "}";
    }
}
