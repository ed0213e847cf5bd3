// Replacement for the apps list server: serves a folder's files on 127.0.0.1, as the proxy of HttpClient.
using System.Net;
using System.Net.Sockets;
using System.Text;

public static class AppsServer
{
    public static void Start(string folder)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        HttpClient.DefaultProxy = new WebProxy("http://" + listener.LocalEndpoint);
        new Thread(() => { while (true) Serve(listener.AcceptTcpClient(), folder); }) { IsBackground = true }.Start();
    }

    static void Serve(TcpClient client, string folder)
    {
        using (client)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream);
            var target = reader.ReadLine().Split(' ')[1]; // absolute, as a proxy is asked
            while (reader.ReadLine() != "") { }
            var path = Path.Combine(folder, new Uri(target).AbsolutePath.TrimStart('/'));
            var found = File.Exists(path);
            var body = found ? File.ReadAllBytes(path) : [];
            stream.Write(Encoding.ASCII.GetBytes((found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
                + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n"));
            stream.Write(body);
        }
    }
}
