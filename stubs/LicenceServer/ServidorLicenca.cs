// Stand-in for the licence server that load2 asks for a serial's answer. It always refuses: every
// request gets "x" (invalid serial). A tiny HTTP server on 127.0.0.1; load2's fixed host name is
// pointed at it through the standard http_proxy setting, so no run leaves this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

public class ServidorLicenca
{
	readonly TcpListener ouvinte;
	readonly List<string> pedidos = new List<string>();

	/// <summary>Port 0 takes a free one.</summary>
	public ServidorLicenca (int porta)
	{
		ouvinte = new TcpListener(IPAddress.Loopback, porta);
		ouvinte.Start();
		Task.Run(Atender);
	}

	public int Porta { get { return ((IPEndPoint)ouvinte.LocalEndpoint).Port; } }

	/// <summary>The request lines received so far.</summary>
	public string[] Pedidos { get { lock (pedidos) return pedidos.ToArray(); } }

	public void Parar () { ouvinte.Stop(); }

	async Task Atender ()
	{
		while (true) {
			TcpClient cliente;
			try { cliente = await ouvinte.AcceptTcpClientAsync(); }
			catch (Exception) { return; }
			_ = Task.Run(() => Responder(cliente));
		}
	}

	void Responder (TcpClient cliente)
	{
		using (cliente) {
			try {
				NetworkStream fluxo = cliente.GetStream();
				StreamReader leitor = new StreamReader(fluxo, Encoding.ASCII);
				string pedido = leitor.ReadLine();
				if (pedido == null) return;
				while (!string.IsNullOrEmpty(leitor.ReadLine())) { }
				lock (pedidos) pedidos.Add(pedido);
				Console.WriteLine("licence request: " + pedido);
				byte[] resposta = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain\r\nContent-Length: 1\r\nConnection: close\r\n\r\nx");
				fluxo.Write(resposta, 0, resposta.Length);
			}
			catch (IOException) { }
		}
	}

	public static void Main (string[] args)
	{
		ServidorLicenca servidor = new ServidorLicenca(args.Length > 0 ? int.Parse(args[0]) : 0);
		Console.WriteLine("licence server stand-in on 127.0.0.1:" + servidor.Porta);
		Thread.Sleep(Timeout.Infinite);
	}
}
