// SQL Server stand-in: a console program that plays the SQL Server instance SQLEXPRESS on this
// machine, for SyroRex's database jobs off Windows. TDS on 127.0.0.1 (port 1433, or the first
// argument) and SQL Browser on UDP 127.0.0.1:1434, loopback only. Each database is one SQLite
// file at its data file's path; the catalog is kept in master.sqlite in the data folder (the
// second argument, default ./data).
using System.Net;
using System.Net.Sockets;
using System.Text;
using SqlServerStandIn;

int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
string dataFolder = Path.GetFullPath(args.Length > 1 ? args[1] : "data");
var engine = new Engine(dataFolder, "SQLEXPRESS");

var browser = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
_ = Task.Run(async () =>
{
    while (true)
    {
        var request = await browser.ReceiveAsync();
        // 0x02/0x03: all instances; 0x04: the named instance, if it is ours.
        string name = request.Buffer.Length > 1 ? Encoding.ASCII.GetString(request.Buffer, 1, request.Buffer.Length - 1).TrimEnd('\0') : "";
        if (request.Buffer[0] == 0x04 && !name.Equals(engine.InstanceName, StringComparison.OrdinalIgnoreCase)) continue;
        byte[] text = Encoding.ASCII.GetBytes($"ServerName;{Environment.MachineName};InstanceName;{engine.InstanceName};IsClustered;No;Version;{engine.Version};tcp;{port};;");
        byte[] reply = new byte[text.Length + 3];
        reply[0] = 0x05;
        BitConverter.GetBytes((ushort)text.Length).CopyTo(reply, 1);
        text.CopyTo(reply, 3);
        await browser.SendAsync(reply, request.RemoteEndPoint);
    }
});

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in {engine.InstanceName} on 127.0.0.1:{port}, data in {dataFolder}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() =>
    {
        using (client)
        {
            try
            {
                new TdsSession(client.GetStream(), engine).Run();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
        }
    });
}
