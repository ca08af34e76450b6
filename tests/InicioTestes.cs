/*
 * Tests the first two levels by driving the player through Apoio: each test starts a level, sends
 * commands and checks the drawn controls, PlayerPrefs and the scripts' statics. xUnit makes a new
 * instance for each test, so each test gets its own local licence server. The constructor points
 * HttpClient's default proxy at that server's port, and Dispose stops it. Tests that must get no
 * answer point the proxy at a closed port instead.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

/// <summary>Levels 0 and 1: the serial prompt and the activation against the licence server.</summary>
public class InicioTestes : IDisposable
{
	readonly ServidorLicenca servidor = new ServidorLicenca(0);

	public InicioTestes () { Proxy(servidor.Porta); }

	/// <summary>
	/// PlayerPrefs live in memory for the whole run, so clearing autentico keeps an activation made
	/// by one test from carrying into the next.
	/// </summary>
	public void Dispose ()
	{
		servidor.Parar();
		PlayerPrefs.SetString("autentico", "");
	}

	/// <summary>
	/// Process-wide: every HttpClient made without its own proxy, as in WWW, sends its requests to
	/// this local port, including ones made later in the same test.
	/// </summary>
	static void Proxy (int porta) { HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + porta); }

	/// <summary>
	/// Port 0 lets the system pick a free port; the listener is stopped at once, so nothing listens
	/// there and requests through it fail to connect.
	/// </summary>
	static int PortaFechada ()
	{
		TcpListener l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		int porta = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		return porta;
	}

	[Fact]
	public void PromptShowsTheSerialRequestAndTheHelpNotice ()
	{
		Apoio.Nivel(0);
		Assert.True(Apoio.NaTela("Digite seu número de série  / Insert your serial number"));
		Assert.True(Apoio.NaTela("Choose the language with the flags."));
		Assert.True(Apoio.NaTela("In the atlas, the ? button opens the help."));
		Apoio.Nivel(0, "fr");
		Assert.True(Apoio.NaTela("Choisissez la langue avec les drapeaux."));
	}

	[Fact]
	public void SerialFieldKeepsElevenCharactersAndEnterSendsThemToTheLicenceServer ()
	{
		Apoio.Nivel(0);
		// The click must come first, since in the GUI stub only a field that took the focus by a
		// click receives typed text; the fifteen typed characters must come out as eleven.
		string saida = Apoio.Rodar("click 512 416", "type 123456789012345", "press enter");
		Assert.Equal("12345678901", load1.stringToEdit);
		Assert.Contains("level 1 loaded", saida);
		// The trailing space makes the match stop right after the eleventh digit, so a request
		// with a longer serial would not pass.
		Assert.Contains(servidor.Pedidos, p => p.Contains("/anatomiacanina.asp?sn=12345678901 "));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void QuitEndsThePlayer (int nivel)
	{
		Apoio.Nivel(nivel);
		// The screen command after quit lets the last assertion check that no button is listed
		// once the player has quit.
		string saida = Apoio.Rodar("press quit", "screen");
		Assert.True(Motor.saiu);
		Assert.Contains("quit", saida);
		Assert.DoesNotContain("Button", saida);
	}

	[Fact]
	public void FlagSetsTheLanguage ()
	{
		Apoio.Nivel(0);
		Apoio.Rodar("press flag_fr");
		Assert.Equal("fr", idioma.ew);
		Assert.Equal("fr", PlayerPrefs.GetString("line"));
	}

	[Fact]
	public void AlreadyActivatedGoesStraightToTheAtlas ()
	{
		Apoio.Nivel(0);
		// Nivel clears this flag, so it is set afterwards and level 0 is reloaded by hand to start
		// with the flag already present.
		PlayerPrefs.SetString("autentico", "1");
		Motor.CarregarNivel(0);
		Assert.Contains("level 2 loaded", Apoio.Rodar("wait 1"));
		Assert.NotNull(GameObject.FindWithTag("male"));
	}

	[Fact]
	public void LicenceServerRefusesAndBackReturnsToThePrompt ()
	{
		Apoio.Nivel(1);
		Apoio.Rodar("wait 1");
		Assert.Equal("x", load2.original);
		Assert.True(Apoio.NaTela("número de série inválido | Invalid serial number"));
		Assert.True(Apoio.NaTela("conexão concluída"));
		Assert.Equal("", PlayerPrefs.GetString("autentico"));
		Assert.Contains("level 0 loaded", Apoio.Rodar("press back"));
		Assert.True(Apoio.NaTela("entre | enter"));
	}

	[Fact]
	public void WithNoServerListeningItKeepsWaiting ()
	{
		Proxy(PortaFechada());
		Apoio.Nivel(1);
		Apoio.Rodar("wait 1");
		Assert.Equal("", load2.original);
		Assert.True(Apoio.NaTela("aguardando conexão "));
		Assert.True(Apoio.NaTela("É necessária uma conexão com a internet para realizar a instalação "));
	}

	[Theory]
	[InlineData("0", "primeira instalação concluída", "enter", 2)]
	[InlineData("1", "segunda instalação concluída", "enter", 2)]
	[InlineData("3", "terceira instalação concluída", "enter", 2)]
	[InlineData("15", "este número serial já foi ultizado - serial number already used", "back", 0)]
	public void AnswerScreensOfferTheAtlasOrBack (string resposta, string texto, string botao, int nivel)
	{
		// The request fails as above; load2.original is then set by hand to act as the server's
		// answer. For "0" the test expects the first-install text, autentico "1" and enter loading
		// level 2. For "15" it expects the used-serial text, autentico "" and back loading level
		// 0.
		Proxy(PortaFechada());
		Apoio.Nivel(1);
		Apoio.Rodar("wait 1");
		load2.original = resposta;
		Apoio.Rodar("wait 1");
		Assert.True(Apoio.NaTela(texto));
		Assert.Equal(nivel == 2 ? "1" : "", PlayerPrefs.GetString("autentico"));
		Assert.Contains("level " + nivel + " loaded", Apoio.Rodar("press " + botao));
	}
}
