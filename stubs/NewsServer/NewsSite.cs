// Stand-in for the news site and the way to it: serves, on 127.0.0.1 and a free port, what the
// app fetches from the hosts it names, as an HTTP proxy — absolute-URI GETs for http://host/…,
// and CONNECT host:443 answered with TLS under a certificate for that host, signed by a test CA
// made once a process. Trust() makes the current process trust that CA (until it ends) and send
// HttpClient through it; Reachable = false cuts the way to it (the device offline).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace NewsServer
{
    public sealed class NewsSite : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly SiteData data = new SiteData(DateTime.UtcNow);
        readonly Site site;
        // One CA for the process, trusted from the first Trust() to the process's end: the
        // platform's chain builder sees changes to the user's Root store only seconds later, so
        // sites started one after another must not change it.
        static readonly X509Certificate2 authority = MakeAuthority();
        static readonly Lazy<bool> authorityTrusted = new Lazy<bool>(() =>
        {
            ChangeRootStore(store => store.Add(X509CertificateLoader.LoadCertificate(authority.RawData)));
            AppDomain.CurrentDomain.ProcessExit += (s, e) => ChangeRootStore(store => store.Remove(authority));
            return true;
        });
        readonly ConcurrentDictionary<string, X509Certificate2> certificates = new ConcurrentDictionary<string, X509Certificate2>();
        readonly ConcurrentDictionary<TcpClient, bool> open = new ConcurrentDictionary<TcpClient, bool>();
        IWebProxy previousProxy;
        bool trusted, stopped;
        volatile bool reachable = true;

        public int Port { get; private set; }

        /// <summary>While false (the device offline), the site can't be reached: the connections open are dropped and each new one is closed at once.</summary>
        public bool Reachable
        {
            get => reachable;
            set
            {
                reachable = value;
                if (!value)
                    foreach (var client in open.Keys)
                        client.Dispose();
            }
        }

        /// <summary>The site's articles and advertorials, newest of each section first.</summary>
        public IReadOnlyList<Article> Articles => data.Articles;

        /// <summary>Raised for every request answered: "GET https://host/path?query 200".</summary>
        public event Action<string> Served;

        NewsSite()
        {
            site = new Site(data);
        }

        public static NewsSite Start()
        {
            var server = new NewsSite();
            server.listener.Start();
            server.Port = ((IPEndPoint)server.listener.LocalEndpoint).Port;
            _ = server.Accept();
            return server;
        }

        /// <summary>
        /// Adds the test CA to the current user's Root store (until the process ends) and routes
        /// every HttpClient made afterwards through this server; Stop() undoes the routing.
        /// </summary>
        public void Trust()
        {
            _ = authorityTrusted.Value;
            if (!trusted)
                previousProxy = HttpClient.DefaultProxy;
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + Port);
            trusted = true;
        }

        public void Stop()
        {
            if (stopped)
                return;
            stopped = true;
            listener.Stop();
            foreach (var client in open.Keys)
                client.Dispose();
            if (trusted)
                HttpClient.DefaultProxy = previousProxy;
        }

        public void Dispose() => Stop();

        static void ChangeRootStore(Action<X509Store> change)
        {
            using (var store = new X509Store(StoreName.Root, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                change(store);
            }
        }

        static X509Certificate2 MakeAuthority()
        {
            var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            var request = new CertificateRequest("CN=News site stand-in test CA", key, HashAlgorithmName.SHA256);
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
            request.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(request.PublicKey, false));
            return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
        }

        X509Certificate2 CertificateFor(string host) => certificates.GetOrAdd(host, name =>
        {
            var key = ECDsa.Create(ECCurve.NamedCurves.nistP256);
            var request = new CertificateRequest("CN=" + name, key, HashAlgorithmName.SHA256);
            var names = new SubjectAlternativeNameBuilder();
            if (IPAddress.TryParse(name, out var address))
                names.AddIpAddress(address);
            else
                names.AddDnsName(name);
            request.CertificateExtensions.Add(names.Build());
            request.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, false));
            request.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature, true));
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            request.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(authority, true, false));
            var serial = RandomNumberGenerator.GetBytes(12);
            serial[0] &= 0x7f;
            using (var certificate = request.Create(authority, DateTimeOffset.UtcNow.AddDays(-1), authority.NotAfter, serial))
                return certificate.CopyWithPrivateKey(key);
        });

        async Task Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception) when (stopped)
                {
                    return;
                }
                _ = Handle(client);
            }
        }

        // One connection: requests in turn (kept alive); a CONNECT turns the rest of it into a
        // TLS tunnel whose requests name only a path, for the host that CONNECT named.
        async Task Handle(TcpClient client)
        {
            open[client] = true;
            if (stopped || !reachable)
                client.Dispose();
            try
            {
                Stream stream = client.GetStream();
                var reader = new HeadReader(stream);
                string tunnel = null;
                for (string[] head; (head = await reader.Read()) != null;)
                {
                    var request = head[0].Split(' ');
                    if (request.Length != 3)
                        return;
                    string method = request[0], target = request[1];
                    string Header(string name) => head.Skip(1).Where(h => h.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                        .Select(h => h.Substring(name.Length + 1).Trim()).FirstOrDefault();

                    if (method == "CONNECT" && tunnel == null)
                    {
                        tunnel = target.Split(':')[0];
                        await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection Established\r\n\r\n"));
                        var tls = new SslStream(stream);
                        await tls.AuthenticateAsServerAsync(new SslServerAuthenticationOptions { ServerCertificate = CertificateFor(tunnel) });
                        stream = tls;
                        reader = new HeadReader(tls);
                        continue;
                    }

                    Uri uri;
                    if (target.StartsWith("/"))
                        Uri.TryCreate((tunnel != null ? "https://" + tunnel : "http://" + Header("Host")) + target, UriKind.Absolute, out uri);
                    else if (tunnel == null)
                        Uri.TryCreate(target, UriKind.Absolute, out uri);
                    else
                        uri = null;

                    Answer answer;
                    if (uri == null)
                        answer = Answer.Code(400);
                    else if (method != "GET" && method != "HEAD")
                        answer = Answer.Code(405);
                    else
                    {
                        try
                        {
                            answer = site.Get(uri);
                        }
                        catch (Exception)
                        {
                            answer = Answer.Code(500);
                        }
                    }

                    bool close = answer.Status == 400 || answer.Status == 405 || string.Equals(Header("Connection"), "close", StringComparison.OrdinalIgnoreCase);
                    var reason = Regex.Replace(((HttpStatusCode)answer.Status).ToString(), "(?<=[a-z])(?=[A-Z])", " ");
                    var response = $"HTTP/1.1 {answer.Status} {reason}\r\nContent-Type: {answer.ContentType}\r\n"
                        + $"Content-Length: {answer.Body.Length}\r\n{(close ? "Connection: close\r\n" : "")}\r\n";
                    await stream.WriteAsync(Encoding.ASCII.GetBytes(response));
                    if (method != "HEAD")
                        await stream.WriteAsync(answer.Body);
                    await stream.FlushAsync();
                    Served?.Invoke($"{method} {uri?.AbsoluteUri ?? target} {answer.Status}");
                    if (close)
                        return;
                }
            }
            catch (Exception)
            {
                // The client went away, or the tunnel's TLS failed: the connection just ends.
            }
            finally
            {
                open.TryRemove(client, out _);
                client.Dispose();
            }
        }

        // Reads request heads (up to the blank line) off a stream; requests here have no body.
        sealed class HeadReader
        {
            readonly Stream stream;
            readonly byte[] buffer = new byte[16384];
            int count;

            public HeadReader(Stream stream)
            {
                this.stream = stream;
            }

            public async Task<string[]> Read()
            {
                while (true)
                {
                    int end = buffer.AsSpan(0, count).IndexOf("\r\n\r\n"u8);
                    if (end >= 0)
                    {
                        var head = Encoding.Latin1.GetString(buffer, 0, end).Split("\r\n");
                        Buffer.BlockCopy(buffer, end + 4, buffer, 0, count - end - 4);
                        count -= end + 4;
                        return head;
                    }
                    if (count == buffer.Length)
                        return null;
                    int read = await stream.ReadAsync(buffer.AsMemory(count));
                    if (read == 0)
                        return null;
                    count += read;
                }
            }
        }
    }
}
