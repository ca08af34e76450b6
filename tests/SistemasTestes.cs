/*
 * Checks level 2's body-system buttons by scripting input and then asserting which named parts are
 * shown and which material each one uses. The constructor loads a fresh level 2 for each test, so
 * the static counters read here start from the level's start values, for example botaoPele.btnPele
 * and botaoMusculatura.btnMuscles. Most tests walk one button through its whole cycle: show, ghost
 * with the xray material step by step, hide, then show again. The two helpers compare by
 * visibility and by material-name prefix, so an instanced material such as 'pele (Instance)' still
 * matches its base name.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Level 2, the atlas: its start state and the body-system buttons.</summary>
public class SistemasTestes
{
	/// <summary>
	/// xUnit creates a new instance for each test, so level 2 is loaded again before every test
	/// rather than once for the class.
	/// </summary>
	public SistemasTestes () { Apoio.Nivel(2); }

	/// <summary>
	/// The part name is the failure message, so a failing run names the first part whose visibility
	/// differs from mostrado.
	/// </summary>
	static void Mostrados (bool mostrado, params string[] nomes)
	{
		foreach (string nome in nomes) Assert.True(Apoio.Visivel(nome) == mostrado, nome);
	}

	/// <summary>
	/// This is a prefix match, not equality: 'xray' also accepts 'xray_venoso', and 'pele' accepts
	/// 'pele (Instance)'. The failure message adds the actual material name.
	/// </summary>
	static void Materiais (string material, params string[] nomes)
	{
		foreach (string nome in nomes) Assert.True(Apoio.Material(nome).StartsWith(material), nome + ": " + Apoio.Material(nome));
	}

	[Fact]
	public void StartShowsSkinAndSkeletonWithTheirCaptionsAndParksTheFemaleBody ()
	{
		// At start only the skin and the skeleton are visible, and every other system is hidden.
		Mostrados(true, "pele", "crânio", "fêmur", "cartilagem costal", "dentes");
		Mostrados(false, "peitoral maior", "pulmão direito", "coração", "cérebro", "estômago", "rim direito", "linfonodos axilares");
		// The female body is kept out of view by parking it at y = -20. The male/female test swaps
		// which body sits there.
		Assert.Equal(-20, Apoio.Objeto("feminino").transform.position.y);
		// The bone captions start on (legendaosso 1), which is why 'crânio' can be found on
		// screen.
		Assert.Equal(1, legendaOssos.legendaosso);
		Assert.True(Apoio.NaTela("crânio"));
	}

	[Fact]
	public void SkinCyclesShownXrayHiddenShown ()
	{
		// Skin has three states. The first press ghosts it, the second hides it, and the third
		// shows it again with its own instanced material. Both the male and female skins change
		// together.
		Apoio.Rodar("press Pele");
		Materiais("xray", "pele", "pele feminina");
		Apoio.Rodar("press Pele");
		Mostrados(false, "pele", "pele feminina");
		Apoio.Rodar("press Pele");
		Mostrados(true, "pele", "pele feminina");
		Materiais("pele (Instance)", "pele", "pele feminina");
		// After the full cycle the counter reads 2, and the theory further down presses Pele until
		// it reads 2 to reach the shown state.
		Assert.Equal(2, botaoPele.btnPele);
	}

	[Fact]
	public void SkinButtonTooltipLanguageSkinAndFontSizes ()
	{
		// Hovering the skin button at (75, 90) shows its tooltip, and moving to (300, 600) removes
		// it.
		Apoio.Rodar("move 75 90");
		Assert.True(Apoio.NaTela("clique para ver através da pele"));
		Assert.Equal(18, Niveis.regular.button.fontSize);
		Apoio.Rodar("move 300 600");
		Assert.False(Apoio.NaTela("clique para ver através da pele"));
		// Setting Japanese at a 1366-pixel width makes the button pick the Japanese skin with
		// 22-point labels.
		idioma.ew = "jp";
		// Motor.largura is static and shared across tests, so the finally block puts it back to
		// 1024 even when an assertion fails.
		Motor.largura = 1366;
		try {
			Apoio.Rodar("wait 2");
			Assert.Same(Niveis.japonesa, botaoPele.myskin);
			Assert.Equal(22, Niveis.japonesa.label.fontSize);
			Assert.True(Apoio.NaTela("::皮膚"));
		}
		finally { Motor.largura = 1024; }
	}

	[Fact]
	public void MusclesRestoreWithANoticeThenGoLayerByLayer ()
	{
		// The first muscle press ghosts the skin and restores the muscles over several frames. The
		// 'Aguarde | Wait' notice stays up until the restore ends.
		Apoio.Rodar("press Muscular");
		Assert.True(Apoio.NaTela("Aguarde | Wait"));
		Materiais("xray", "pele");
		Apoio.Rodar("wait 4");
		Assert.False(Apoio.NaTela("Aguarde | Wait"));
		Mostrados(true, "peitoral maior", "deltoide", "reto do abdome", "transverso do abdome");
		Materiais("musculo1", "reto do abdome", "transverso do abdome");
		// After the restore the counter is 7. The next six presses ghost and then hide one layer
		// at a time (pectoral and deltoid, then rectus, then transverse), ending at 1.
		Assert.Equal(7, botaoMusculatura.btnMuscles);
		Apoio.Rodar("press Muscular");
		Materiais("xray", "peitoral maior", "deltoide");
		// Ghosted parts can no longer be clicked.
		Assert.False(Apoio.Clicavel("deltoide"));
		Apoio.Rodar("press Muscular");
		Mostrados(false, "peitoral maior", "deltoide");
		Apoio.Rodar("press Muscular");
		Materiais("xray", "reto do abdome");
		Apoio.Rodar("press Muscular");
		Mostrados(false, "reto do abdome");
		Apoio.Rodar("press Muscular");
		Materiais("xray", "transverso do abdome");
		Apoio.Rodar("press Muscular");
		Mostrados(false, "transverso do abdome");
		Assert.Equal(1, botaoMusculatura.btnMuscles);
		// This searches 'deltoide', leaves the search at (292, 384) as the search tests do, then
		// presses Muscular, which leaves all four muscles hidden.
		Apoio.Rodar(Apoio.Clique("TextField"), "type deltoide", "press deltoide", "click 292 384", "press Muscular");
		Mostrados(false, "peitoral maior", "deltoide", "reto do abdome", "transverso do abdome");
	}

	[Fact]
	public void SkeletonCyclesAndEachChangeTurnsTheBoneCaptionsOff ()
	{
		// Any skeleton press turns the bone captions off. The first press ghosts the skin while
		// the costal cartilage keeps its material.
		Apoio.Rodar("press Esqueleto");
		Assert.Equal(0, legendaOssos.legendaosso);
		Assert.False(Apoio.NaTela("crânio"));
		Materiais("xray", "pele");
		Materiais("cartilagem", "cartilagem costal");
		// Bones are ghosted before cartilage and teeth, then all four hide. The fifth press
		// restores them over frames behind the wait notice.
		Apoio.Rodar("press Esqueleto");
		Materiais("xray", "crânio", "fêmur");
		Assert.False(Apoio.Clicavel("crânio"));
		Materiais("cartilagem", "cartilagem costal");
		Apoio.Rodar("press Esqueleto");
		Materiais("xray", "cartilagem costal", "dentes");
		Apoio.Rodar("press Esqueleto");
		Mostrados(false, "crânio", "fêmur", "cartilagem costal", "dentes");
		Apoio.Rodar("press Esqueleto");
		Assert.True(Apoio.NaTela("Aguarde | Wait"));
		Apoio.Rodar("wait 4");
		Mostrados(true, "crânio", "fêmur", "cartilagem costal", "dentes");
		Materiais("osso", "crânio", "fêmur");
		Materiais("dentes", "dentes");
		Assert.True(Apoio.Clicavel("fêmur"));
		// After a full cycle the bone counter is 2, and restoring the skeleton does not turn the
		// captions back on.
		Assert.Equal(2, botaoOssos.ossos);
		Assert.Equal(0, legendaOssos.legendaosso);
	}

	[Fact]
	public void SkeletonFirstClickGhostsTheCartilageOnlyWhenTheSkinIsNotShown ()
	{
		// With the skin ghosted first, the skeleton's first press also ghosts the costal
		// cartilage. In the previous test, with the skin shown, the cartilage kept its material.
		// The bones keep 'osso'.
		Apoio.Rodar("press Pele", "press Esqueleto");
		Materiais("xray", "cartilagem costal");
		Assert.False(Apoio.Clicavel("cartilagem costal"));
		Materiais("osso", "crânio");
	}

	[Fact]
	public void RespiratoryCycles ()
	{
		// The first press shows the respiratory system and ghosts the skin. The second ghosts the
		// lungs and epiglottis while the trachea keeps its material. The third ghosts the rest,
		// the fourth hides everything, and the fifth shows it again, clickable.
		Apoio.Rodar("press Respiratório");
		Mostrados(true, "pulmão direito", "traqueia", "laringe", "epiglote", "diafragma");
		Materiais("laringe", "epiglote");
		Materiais("xray", "pele");
		Apoio.Rodar("press Respiratório");
		Materiais("xray", "pulmão direito", "pulmão esquerdo", "epiglote");
		Materiais("traqueia", "traqueia");
		Apoio.Rodar("press Respiratório");
		Materiais("xray", "traqueia", "laringe", "diafragma");
		Apoio.Rodar("press Respiratório");
		Mostrados(false, "pulmão direito", "traqueia", "laringe", "epiglote", "diafragma");
		Apoio.Rodar("press Respiratório");
		Mostrados(true, "pulmão direito", "traqueia", "laringe", "epiglote", "diafragma");
		Materiais("pulmao", "pulmão direito");
		Assert.True(Apoio.Clicavel("traqueia"));
	}

	[Fact]
	public void CirculatoryCyclesWithARestoreOverFrames ()
	{
		// Circulatory needs about three seconds to restore. Its ghost step gives veins and
		// arteries their own xray_venoso and xray_arterial materials, while the heart gets exactly
		// 'xray'.
		Apoio.Rodar("press Circulatório");
		Assert.True(Apoio.NaTela("Aguarde | Wait"));
		Materiais("xray", "pele");
		Apoio.Rodar("wait 3");
		Mostrados(true, "veia cava superior", "aorta", "coração");
		Materiais("venoso", "veia cava superior");
		Materiais("arterial", "aorta");
		Apoio.Rodar("press Circulatório");
		Materiais("xray_venoso", "veia cava superior");
		Materiais("xray_arterial", "aorta");
		Assert.Equal("xray", Apoio.Material("coração"));
		Apoio.Rodar("press Circulatório");
		Mostrados(false, "veia cava superior", "aorta", "coração");
		Apoio.Rodar("press Circulatório", "wait 3");
		Mostrados(true, "veia cava superior", "aorta", "coração");
		Materiais("coracao", "coração");
	}

	[Fact]
	public void NervousCyclesWithARestoreOverFrames ()
	{
		// Nervous restores over about six seconds. Its second press hides only the brainstem and
		// keeps the brain, the third ghosts the rest, and the fourth hides them.
		Apoio.Rodar("press Nervoso");
		Assert.True(Apoio.NaTela("Aguarde | Wait"));
		Materiais("xray", "pele");
		Apoio.Rodar("wait 6");
		Mostrados(true, "cérebro", "cerebelo", "olho", "nervo isquiático", "tronco encefálico");
		Materiais("cerebro", "cérebro");
		Materiais("nervo", "nervo isquiático");
		Apoio.Rodar("press Nervoso");
		Mostrados(false, "tronco encefálico");
		Mostrados(true, "cérebro");
		Apoio.Rodar("press Nervoso");
		Materiais("xray", "cérebro", "cerebelo", "olho", "nervo isquiático");
		Apoio.Rodar("press Nervoso");
		Mostrados(false, "cérebro", "cerebelo", "olho", "nervo isquiático");
		Apoio.Rodar("press Nervoso", "wait 6");
		Mostrados(true, "cérebro", "cerebelo", "olho", "nervo isquiático", "tronco encefálico");
		Materiais("olho", "olho");
		// After a search for 'olho' and leaving it, pressing Nervoso hides brain, eye and
		// brainstem together.
		Apoio.Rodar(Apoio.Clique("TextField"), "type olho", "press olho", "click 292 384", "press Nervoso");
		Mostrados(false, "cérebro", "olho", "tronco encefálico");
	}

	[Fact]
	public void DigestiveCycles ()
	{
		// The first press shows all six digestive parts at once, each with its own material, and
		// ghosts the skin.
		Apoio.Rodar("press Digestório");
		Mostrados(true, "estômago", "intestino delgado", "língua", "fígado", "baço", "pâncreas");
		Materiais("xray", "pele");
		Materiais("figado", "fígado");
		Apoio.Rodar("press Digestório");
		Materiais("xray", "estômago", "língua", "fígado", "baço", "pâncreas");
		Apoio.Rodar("press Digestório");
		Mostrados(false, "estômago", "intestino delgado", "língua", "fígado", "baço", "pâncreas");
		Apoio.Rodar("press Digestório");
		Mostrados(true, "estômago", "pâncreas");
		Materiais("pancreas", "pâncreas");
	}

	[Fact]
	public void GenitalUrinaryCycles ()
	{
		// One button cycles both male and female genital and urinary parts. The bladder keeps its
		// material on the first ghost step and is ghosted on the next.
		Apoio.Rodar("press Reprodutor");
		Mostrados(true, "testículo", "rim direito", "ducto deferente", "pênis", "bexiga urinária", "ureter", "próstata", "vagina");
		Materiais("xray", "pele");
		Apoio.Rodar("press Reprodutor");
		Materiais("xray", "pênis", "rim direito", "rim esquerdo", "testículo", "próstata");
		Materiais("bexiga", "bexiga urinária");
		Apoio.Rodar("press Reprodutor");
		Materiais("xray", "ducto deferente", "bexiga urinária", "ureter", "vagina");
		Apoio.Rodar("press Reprodutor");
		Mostrados(false, "testículo", "rim direito", "ducto deferente", "pênis", "bexiga urinária", "ureter", "próstata", "vagina");
		Apoio.Rodar("press Reprodutor");
		Mostrados(true, "testículo", "vagina");
		Materiais("rins", "rim esquerdo");
	}

	[Fact]
	public void LymphaticCyclesUnderItsOwnLabel ()
	{
		// In English the labels are matched with their three leading spaces, exactly as drawn.
		idioma.ew = "us";
		Apoio.Rodar("wait 1", "press Skin");
		Assert.True(Apoio.NaTela("   Lymphatic"));
		Assert.True(Apoio.NaTela("   Nervous"));
		Apoio.Rodar("press Lymphatic");
		Mostrados(true, "linfonodos axilares", "ducto torácico");
		Materiais("noduloslinfaticos", "linfonodos axilares");
		Apoio.Rodar("press Lymphatic");
		Materiais("xray", "linfonodos axilares", "ducto torácico");
		Apoio.Rodar("press Lymphatic");
		Mostrados(false, "linfonodos axilares", "ducto torácico");
		Apoio.Rodar("press Lymphatic");
		Materiais("vasoslinfaticos", "ducto torácico");
	}

	/// <summary>
	/// Each system is first shown (which ghosts the skin), then the skin is shown again and the
	/// system's button pressed: some hand the click to the other systems.
	/// </summary>
	[Theory]
	[InlineData("Respiratório", "pulmão direito", "pulmao", "xray", "xray")]
	[InlineData("Digestório", "estômago", "digestivo", "xray", "xray")]
	[InlineData("Linfático", "linfonodos axilares", "noduloslinfaticos", "xray", "xray")]
	[InlineData("Muscular", "peitoral maior", "musculo1", "xray", "osso")]
	[InlineData("Nervoso", "cérebro", "cerebro", "pele", "osso")]
	public void WhileTheSkinIsShownAClickMayHandOff (string botao, string parte, string material, string pele, string ossos)
	{
		// Six seconds covers the slowest restore among these systems, which is nervous.
		Apoio.Rodar("press " + botao, "wait 6");
		while (botaoPele.btnPele != 2) Apoio.Rodar("press Pele");
		// With the skin shown, respiratory, digestive and lymphatic ghost both the skin and the
		// bones. Muscular ghosts the skin but leaves the bones as 'osso', and nervous leaves both
		// untouched.
		Apoio.Rodar("press " + botao);
		Materiais(material, parte);
		Materiais(pele, "pele");
		Materiais(ossos, "crânio");
	}

	[Theory]
	[InlineData(typeof(botaoMusculatura), "deltoide", "musculo1", "reto do abdome")]
	[InlineData(typeof(botaoOssos), "fêmur", "osso", "crânio")]
	[InlineData(typeof(botaoRespiratorio), "traqueia", "traqueia", "pulmão direito")]
	[InlineData(typeof(botaoCirculacao), "aorta", "arterial", "coração")]
	[InlineData(typeof(botaoNervoso), "olho", "olho", "cérebro")]
	[InlineData(typeof(botaoDigestivo), "fígado", "figado", "estômago")]
	[InlineData(typeof(botaoGenitalUrinario), "bexiga urinária", "bexiga", "rim direito")]
	[InlineData(typeof(botaoLinfatico), "linfonodos axilares", "noduloslinfaticos", "ducto torácico")]
	public void SearchOneGhostsTheSystemButTheTargetAndSearchTwoHidesIt (Type sistema, string alvo, string material, string outra)
	{
		// The target and its real tag are set directly instead of through the search box, so every
		// system runs the same path.
		searchV2.target = Apoio.Objeto(alvo);
		searchV2.realtag = searchV2.target.tag;
		// GetField with default flags finds only public fields, and the null target requires the
		// field to be static. Each listed button type must therefore keep a public static field
		// named 'search'. Mode 1 ghosts the system except the target.
		sistema.GetField("search").SetValue(null, 1);
		Apoio.Rodar("wait 1");
		Materiais(material, alvo);
		Materiais("xray", outra);
		Assert.False(Apoio.Clicavel(alvo));
		// Mode 2 hides the target along with the rest of its system.
		sistema.GetField("search").SetValue(null, 2);
		Apoio.Rodar("wait 1");
		Mostrados(false, alvo, outra);
	}

	[Fact]
	public void RemoveAllGhostsThenRestoreAllHides ()
	{
		// The first 'remover' press ghosts everything, bones and teeth included. The second hides
		// all systems, and a system button then restores its own parts after the wait.
		Apoio.Rodar("press remover");
		Materiais("xray", "pele", "crânio", "dentes");
		Assert.False(Apoio.Clicavel("crânio"));
		Apoio.Rodar("press remover");
		Mostrados(false, "crânio", "dentes", "peitoral maior", "pulmão direito");
		Apoio.Rodar("press Esqueleto", "wait 4");
		Mostrados(true, "crânio");
	}

	[Fact]
	public void MaleFemaleSwapsTheBodiesWithTheirStructures ()
	{
		// Pressing feminino raises the female body to 0 and drops the male to -20. Shared
		// structures move with the shown body: the skull goes from 1.85 to 1.85 - 20 = -18.15.
		Apoio.Rodar("press feminino");
		Assert.Equal(0, Apoio.Objeto("feminino").transform.position.y);
		Assert.Equal(0.82f, Apoio.Objeto("vagina").transform.position.y, 3);
		Assert.Equal(-20, Apoio.Objeto("masculino").transform.position.y);
		Assert.Equal(-18.15f, Apoio.Objeto("crânio").transform.position.y, 3);
		Assert.True(Apoio.NaTela("masculino"));
		Apoio.Rodar("press masculino");
		Assert.Equal(1.85f, Apoio.Objeto("crânio").transform.position.y, 3);
		Assert.Equal(-20, Apoio.Objeto("feminino").transform.position.y);
	}
}
