// Stand-in for the SMTP mail server that DPHSender and the PostLine application server send through.
// Listens on 127.0.0.1 at the given port, requires AUTH (PLAIN/LOGIN) with the given user and password
// and saves every accepted message as an .eml file into the given folder.
// Usage: dotnet run --project stubs/SmtpServer -- <port> <user> <password> <folder>
using System.Buffers;
using System.Net;
using SmtpServer;
using SmtpServer.Authentication;
using SmtpServer.Protocol;
using SmtpServer.Storage;

if (args.Length != 4 || !int.TryParse(args[0], out var port))
{
	Console.Error.WriteLine("Použití: SmtpServerStandIn <port> <uživatel> <heslo> <složka>");
	return 2;
}

var folder = Path.GetFullPath(args[3]);
Directory.CreateDirectory(folder);

var options = new SmtpServerOptionsBuilder()
	.ServerName("localhost")
	.Endpoint(e => e.Endpoint(new IPEndPoint(IPAddress.Loopback, port))
		.AuthenticationRequired(true)
		.AllowUnsecureAuthentication(true))
	.Build();

var services = new SmtpServer.ComponentModel.ServiceProvider();
services.Add(new Prihlaseni(args[1], args[2]));
services.Add(new UlozeniEml(folder));

var server = new SmtpServer.SmtpServer(options, services);
using var cts = new CancellationTokenSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; cts.Cancel(); };
AppDomain.CurrentDomain.ProcessExit += (_, _) => cts.Cancel();

Console.WriteLine($"SMTP na 127.0.0.1:{port}, zprávy do {folder}");
try
{
	await server.StartAsync(cts.Token);
}
catch (OperationCanceledException)
{
}
return 0;

class Prihlaseni(string uzivatel, string heslo) : UserAuthenticator
{
	public override Task<bool> AuthenticateAsync(ISessionContext context, string user, string password, CancellationToken token)
	{
		var ok = user == uzivatel && password == heslo;
		Console.WriteLine($"AUTH {user}: {(ok ? "OK" : "odmítnuto")}");
		return Task.FromResult(ok);
	}
}

class UlozeniEml(string folder) : MessageStore
{
	private static int pocet;

	public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
	{
		var soubor = Path.Combine(folder, $"{DateTime.Now:yyyyMMdd-HHmmss}-{Interlocked.Increment(ref pocet):D4}.eml");
		await using (var stream = File.Create(soubor))
		{
			foreach (var cast in buffer)
			{
				await stream.WriteAsync(cast, cancellationToken);
			}
		}
		Console.WriteLine($"Uloženo {soubor} ({string.Join(", ", transaction.To.Select(t => $"{t.User}@{t.Host}"))})");
		return SmtpResponse.Ok;
	}
}
