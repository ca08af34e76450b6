/*
 * Drives level 2's other controls through scripted input and asserts the resulting scene and GUI
 * state. Those controls include selection, hide and show, search, language, help, day and night,
 * detail level, camera and the on-screen controls. Each test starts from a freshly loaded level 2.
 * Some tests write static fields directly, such as botaoSkybox.claro, framerate.framerate2,
 * OrbitCam.dist and the searchV2 fields, to reach a state quickly. Motor.controles is read as the
 * list of drawn GUI controls and checked by text, type, rect and colour.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level 2, the atlas: its other jobs, from the player's input.</summary>
public class TarefasTestes
{
	/// <summary>
	/// The two-argument form of Nivel, used further down, also chooses the starting language.
	/// </summary>
	public TarefasTestes () { Apoio.Nivel(2); }

	[Fact]
	public void ClickSelectsAStructureAndASecondClickDeselectsIt ()
	{
		Assert.False(Apoio.NaTela("ocultar"));
		// A click retags the structure 'select', gives it exactly the 'select' material and sets
		// the caption '<name> selecionado'. Its name is drawn 18 pixels right of the marker.
		Apoio.Rodar("click " + Apoio.Ponto("crânio"));
		Assert.Equal("select", Apoio.Objeto("crânio").tag);
		Assert.Equal("select", Apoio.Material("crânio"));
		Assert.Equal("crânio selecionado", legendav2.legenda2);
		Controle marcador = Apoio.Controle("marcador");
		Assert.Contains(Motor.controles, c => c.texto == "crânio" && c.rect.x == marcador.rect.x + 18);
		// After the language change the name follows on the next frame. The second click restores
		// tag 'osso' and an instanced 'osso' material, and removes the marker.
		idioma.ew = "us";
		Apoio.Rodar("wait 1");
		Assert.True(Apoio.NaTela("skull"));
		Apoio.Rodar("click " + Apoio.Ponto("crânio"));
		Assert.Equal("osso", Apoio.Objeto("crânio").tag);
		Assert.Equal("osso (Instance)", Apoio.Material("crânio"));
		Assert.Equal("skull deselected", legendav2.legenda2);
		Assert.False(Apoio.NaTela("marcador"));
	}

	[Fact]
	public void ClickOnEmptySpaceOrADragSelectsNothing ()
	{
		string crânio = Apoio.Ponto("crânio");
		// A click on empty space and a vertical drag that starts on the skull both leave nothing
		// tagged 'select', and excluir stays 0.
		Apoio.Rodar("click 300 650", "drag " + crânio + " " + crânio.Split(' ')[0] + " 300");
		Assert.Empty(GameObject.FindGameObjectsWithTag("select"));
		Assert.Equal(0, botaoExcluir.excluir);
	}

	[Fact]
	public void ExcludeHidesTheSelectedAndIncludeBringsThemBack ()
	{
		Apoio.Rodar("click " + Apoio.Ponto("crânio"), "click " + Apoio.Ponto("fêmur"));
		// 'ocultar' hides the selected parts and makes them unclickable, leaving the others alone.
		// Its button then disappears until 'mostrar' brings the parts back.
		Apoio.Rodar("press ocultar");
		Assert.False(Apoio.Visivel("crânio") || Apoio.Clicavel("crânio") || Apoio.Visivel("fêmur"));
		Assert.True(Apoio.Visivel("dentes"));
		Assert.False(Apoio.NaTela("ocultar"));
		Apoio.Rodar("press mostrar");
		Assert.True(Apoio.Visivel("crânio") && Apoio.Clicavel("crânio") && Apoio.Visivel("fêmur"));
		Assert.True(Apoio.NaTela("ocultar"));
	}

	[Fact]
	public void SubtitlesShowTheCaptionBesideTheMouseAndRotationHidesIt ()
	{
		// With subtitles on, the caption is drawn 10 pixels right of the mouse, so x 300 becomes
		// 310.
		Apoio.Rodar("press legendas", "move 300 300");
		Controle legenda = Apoio.Controle("clique e arraste para mover");
		Assert.Equal(310, legenda.rect.x);
		Assert.Equal(Color.black, Apoio.Controle("<").cor);
		// The '<' arrow is black on the light background and turns white once claro is 0.
		botaoSkybox.claro = 0;
		Apoio.Rodar("wait 1");
		Assert.Equal(Color.white, Apoio.Controle("<").cor);
		Apoio.Rodar("press rotação");
		Assert.False(Apoio.NaTela("<"));
		Assert.Equal(1, botaoRemoveTudo.R1f);
	}

	[Fact]
	public void SearchListsTheMatchesAndPickingOneGhostsAllButIt ()
	{
		// Typing 'Pulm' lists both lungs as SelectionGrid entries in this order. It also shows the
		// clickable search lock and hides the pan controls.
		Apoio.Rodar(Apoio.Clique("TextField"), "type Pulm");
		Assert.Equal(new[] { "pulmão direito", "pulmão esquerdo" }, Motor.controles.Where(c => c.tipo == "SelectionGrid").Select(c => c.texto));
		Assert.True(Apoio.Visivel("searchTrava") && Apoio.Clicavel("searchTrava"));
		Assert.False(Apoio.NaTela("pan_up"));
		// Picking a result ghosts everything else, skin and bones included. The pick gets its own
		// instanced material.
		Apoio.Rodar("press pulmão esquerdo");
		Assert.Equal("pulmao (Instance)", Apoio.Material("pulmão esquerdo"));
		Assert.True(Apoio.Visivel("pulmão esquerdo"));
		Assert.Equal("xray", Apoio.Material("pulmão direito"));
		Assert.Equal("xray", Apoio.Material("crânio"));
		Assert.Equal("xray", Apoio.Material("pele"));
		// Clicking (292, 384) leaves the search: the term is cleared, the lock is hidden and
		// unclickable, the pan controls return, and nothing stays selected.
		Apoio.Rodar("click 292 384");
		Assert.Equal("", mysearchV2.anatomySearchTerm);
		Assert.False(Apoio.Visivel("searchTrava") || Apoio.Clicavel("searchTrava"));
		Assert.True(Apoio.NaTela("pan_up"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("select"));
	}

	[Fact]
	public void SearchForATermThatMatchesNothingListsNothing ()
	{
		// A term with no match draws no grid, but the lock stays visible.
		Apoio.Rodar(Apoio.Clique("TextField"), "type zzz");
		Assert.DoesNotContain(Motor.controles, c => c.tipo == "SelectionGrid");
		Assert.True(Apoio.Visivel("searchTrava"));
	}

	[Fact]
	public void SearchTargetIsFoundIgnoringCaseAndAnUnknownNameChangesNothing ()
	{
		// An unknown target name resets search to 0 and changes nothing. The upper-case 'CORAÇÃO'
		// still finds the heart, stores its tag 'coracao' as realtag and ghosts the rest.
		searchV2.target1 = "nenhuma";
		searchV2.search = 1;
		Apoio.Rodar("wait 1");
		Assert.Equal(0, searchV2.search);
		Assert.Equal("osso (Instance)", Apoio.Material("crânio"));
		searchV2.target1 = "CORAÇÃO";
		searchV2.search = 1;
		Apoio.Rodar("wait 1");
		Assert.Same(Apoio.Objeto("coração"), searchV2.target);
		Assert.Equal("coracao", searchV2.realtag);
		Assert.Equal("xray", Apoio.Material("crânio"));
	}

	[Fact]
	public void LanguageMenuSetsTheLanguageAndEveryLabelFollows ()
	{
		// Pressing the current flag opens a six-flag menu. Picking one stores the choice in
		// PlayerPrefs under 'line' and collapses the menu back to one flag.
		Apoio.Rodar("press flag_br");
		Assert.Equal(6, Motor.controles.Count(c => c.texto.StartsWith("flag_")));
		Apoio.Rodar("press flag_us");
		Assert.Equal("us", idioma.ew);
		Assert.Equal("us", PlayerPrefs.GetString("line"));
		Assert.True(Apoio.NaTela(":::: Skeleton") && Apoio.NaTela("subtitles") && Apoio.NaTela("skull"));
		Assert.Equal(1, Motor.controles.Count(c => c.texto.StartsWith("flag_")));
		// Search matches in the chosen language, so 'sku' finds 'skull'.
		Apoio.Rodar(Apoio.Clique("TextField"), "type sku");
		Assert.Contains(Motor.controles, c => c.tipo == "SelectionGrid" && c.texto == "skull");
	}

	[Theory]
	[InlineData("br", "la-br", "crânio")]
	[InlineData("us", "la-us", "skull")]
	public void LatinKeepsTheLanguageOfTheSearch (string antes, string depois, string osso)
	{
		// Latin keeps the previous language as a suffix: br becomes la-br and us becomes la-us.
		// After reloading in that language, the clicked skull's name appears in the search
		// language.
		idioma.ew = antes;
		Apoio.Rodar("wait 1", "press flag_" + antes, "press flag_la");
		Assert.Equal(depois, idioma.ew);
		Assert.Equal(depois, PlayerPrefs.GetString("line"));
		Apoio.Nivel(2, depois);
		Apoio.Rodar("wait 1", "click " + Apoio.Ponto("crânio"));
		Assert.True(Apoio.NaTela(osso));
		Assert.True(Apoio.NaTela("marcador"));
	}

	[Fact]
	public void AtlasStartsInTheLanguageLastChosen ()
	{
		// The language given to the loader becomes the start language. The French skeleton label
		// is accepted with either three or four colons.
		Apoio.Nivel(2, "fr");
		Assert.Equal("fr", idioma.ew);
		Assert.True(Apoio.NaTela("::: Squelette") || Apoio.NaTela(":::: Squelette"));
	}

	[Theory]
	[InlineData("br", "voltar", "website", "http://www.anatomy-site-br.example/", "comunique um erro", "http://www.anatomy-site-br.example/entreemcontato.asp")]
	[InlineData("us", "back", "website", "http://www.anatomy-site.example", "Report a error/bug", "http://www.anatomy-site.example")]
	[InlineData("fr", "back", "website", null, "Report a error/bug", null)]
	public void HelpShowsTheLanguagesImageAndItsLinks (string lingua, string voltar, string site, string endereco, string erro, string endereco2)
	{
		// Help shows one image per language, and only br and us open anything. The expected output
		// has one 'open url' line per press, with carriage returns stripped so line endings do not
		// matter. Pressing '?' twice opens and then closes the help.
		idioma.ew = lingua;
		Apoio.Rodar("press ?");
		Assert.True(Apoio.NaTela("ajuda_" + lingua));
		string saida = Apoio.Rodar("press " + site, "press " + erro);
		Assert.Equal((endereco == null ? "" : "open url: " + endereco + "\n" + "open url: " + endereco2 + "\n"), saida.Replace("\r", ""));
		Apoio.Rodar("press " + voltar);
		Assert.False(Apoio.NaTela("ajuda_" + lingua));
		Apoio.Rodar("press ?", "press ?");
		Assert.False(Apoio.NaTela("ajuda_" + lingua));
	}

	[Fact]
	public void DayNightCyclesTheBackgroundGroundAndPlanes ()
	{
		Camera camera = Camera.main;
		// noite and noite2 both give a near-black (0.05) background and hide the ground. dia2
		// gives 0.9 grey with ground and both planes, while dia shows the ground without the
		// planes.
		Apoio.Rodar("press noite");
		Assert.Equal(new Color(0.05f, 0.05f, 0.05f, 1), camera.backgroundColor);
		Assert.False(Apoio.Visivel("base"));
		Assert.Equal(0, botaoSkybox.claro);
		Apoio.Rodar("press dia2");
		Assert.Equal(new Color(0.9f, 0.9f, 0.9f, 1), camera.backgroundColor);
		Assert.True(Apoio.Visivel("base") && Apoio.Visivel("planos01") && Apoio.Visivel("planos02"));
		Assert.Equal(1, botaoSkybox.claro);
		Apoio.Rodar("press noite2");
		Assert.False(Apoio.Visivel("base"));
		Assert.Equal(0, botaoSkybox.claro);
		Apoio.Rodar("press dia");
		Assert.True(Apoio.Visivel("base"));
		Assert.False(Apoio.Visivel("planos01") || Apoio.Visivel("planos02"));
		Assert.Equal(1, botaoSkybox.claro);
		Assert.True(Apoio.NaTela("noite"));
	}

	[Fact]
	public void FrameRateIsWrittenEveryHalfSecond ()
	{
		// The text is still empty after 28 seconds and reads 60.00, with two decimals, by 30
		// seconds.
		Apoio.Rodar("wait 28");
		Assert.Equal("", Apoio.Objeto("framerate").guiText.text);
		Apoio.Rodar("wait 2");
		Assert.Equal("Framerate:60.00", Apoio.Objeto("framerate").guiText.text);
		Assert.InRange(framerate.framerate2, 59, 60);
	}

	[Fact]
	public void DetailCyclesAutomaticLowHighAndTheMeshFollows ()
	{
		// The framerate component is disabled so the framerate2 values written below are the only
		// ones the detail logic sees.
		Apoio.Objeto("framerate").GetComponent<framerate>().enabled = false;
		MeshFilter malha = Apoio.Objeto("coração").GetComponent<MeshFilter>();
		// In automatic mode 25 fps gives hpoly 1 and the high mesh, and 5 fps gives the low mesh.
		// At 15 hpoly keeps its earlier value: 1 after 25 and 0 after 5.
		framerate.framerate2 = 25;
		Apoio.Rodar("wait 2");
		Assert.Equal(1, botaoHighpoly.hpoly);
		Assert.Equal("coracao_alta", malha.mesh.name);
		framerate.framerate2 = 15;
		Apoio.Rodar("wait 1");
		Assert.Equal(1, botaoHighpoly.hpoly);
		framerate.framerate2 = 5;
		Apoio.Rodar("wait 2");
		Assert.Equal("coracao_baixa", malha.mesh.name);
		framerate.framerate2 = 15;
		Apoio.Rodar("wait 1");
		Assert.Equal(0, botaoHighpoly.hpoly);
		framerate.framerate2 = 25;
		// The manual labels cycle A, q, Q and back to A. 'A' leads to the low mesh and 'q' to the
		// high one.
		Apoio.Rodar("press A detalhe");
		Assert.True(Apoio.NaTela("q detalhe"));
		Assert.Equal("coracao_baixa", malha.mesh.name);
		Apoio.Rodar("press q detalhe");
		Assert.Equal("coracao_alta", malha.mesh.name);
		Apoio.Rodar("press Q detalhe");
		Assert.True(Apoio.NaTela("A detalhe"));
	}

	[Fact]
	public void XEndsThePlayer ()
	{
		// The run output must contain 'quit' and Motor.saiu must be set.
		Assert.Contains("quit", Apoio.Rodar("press X"));
		Assert.True(Motor.saiu);
	}

	[Fact]
	public void RotateModeCyclesAndTheDragFollowsIt ()
	{
		// A drag of 100 by 50 pixels is expected to change only x by 30 in the first mode and only
		// y by 15 in the second. In the third mode it changes both, and the counter wraps to 0.
		Apoio.Rodar("press rotate0");
		Assert.True(Apoio.NaTela("rotate1"));
		Apoio.Rodar("drag 300 600 400 650");
		Assert.Equal(30, OrbitCam.x, 3);
		Assert.Equal(0, OrbitCam.y);
		Apoio.Rodar("press rotate1", "drag 300 600 400 650");
		Assert.Equal(30, OrbitCam.x, 3);
		Assert.Equal(15, OrbitCam.y, 3);
		Apoio.Rodar("press rotate2", "drag 300 600 400 650");
		Assert.Equal(0, botaoRotate.rotate);
		Assert.Equal(60, OrbitCam.x, 3);
		Assert.Equal(30, OrbitCam.y, 3);
	}

	[Fact]
	public void DragOnTheEmptyScreenTurnsTheCameraAboutTheBody ()
	{
		// A 100-pixel horizontal drag orbits the camera 30 degrees around (0, 1, 0) at distance 5.
		// That gives x = -5·sin 30° = -2.5 and z = -5·cos 30° ≈ -4.330, and 5 units forward lands
		// back on the pivot.
		Apoio.Rodar("drag 300 600 400 600");
		Vector3 camera = Camera.main.transform.position;
		Assert.Equal(-2.5f, camera.x, 3);
		Assert.Equal(-4.330f, camera.z, 3);
		Assert.Equal(1, camera.y, 3);
		Assert.Equal(new Vector3(0, 1, 0), Camera.main.transform.position + Camera.main.transform.rotation * new Vector3(0, 0, 5));
	}

	[Fact]
	public void OnScreenControlsPanOrbitZoomAndHide ()
	{
		Assert.Equal(1.28f, onScreenControl.dsx, 3);
		Assert.Equal(1.2f, onScreenControl.dsy, 3);
		Assert.Equal(1.3f, onScreenControl.dsm, 3);
		// Holding pan-up raises the model to 0.25. After dist is set to 10, pan-down moves it
		// twice as far, to -0.25.
		Apoio.Rodar("hold 896 180 10");
		Assert.Equal(0.25f, Apoio.Objeto("modelo").transform.position.y, 3);
		OrbitCam.dist = 10;
		Apoio.Rodar("hold 896 276 10");
		Assert.Equal(-0.25f, Apoio.Objeto("modelo").transform.position.y, 3);
		// These holds orbit and zoom, ending at x 5, y -5 and dist 10.5.
		Apoio.Rodar("hold 972 396 10", "hold 896 348 10", "hold 817 102 10");
		Assert.Equal(5, OrbitCam.x, 3);
		Assert.Equal(-5, OrbitCam.y, 3);
		Assert.Equal(10.5f, OrbitCam.dist, 3);
		// '>>' hides the side and on-screen controls until '<<' is pressed. The Menu key toggles
		// the on-screen controls.
		Apoio.Rodar("press >>");
		Assert.True(Apoio.NaTela("<<"));
		Assert.False(Apoio.NaTela("pan_up") || Apoio.NaTela("Muscular"));
		Apoio.Rodar("press <<");
		Assert.True(Apoio.NaTela("pan_up"));
		Apoio.Rodar("key Menu");
		Assert.False(Apoio.NaTela("pan_up"));
		Apoio.Rodar("key Menu");
		Assert.True(Apoio.NaTela("pan_up"));
	}

	[Fact]
	public void StructureLabelIsDrawnAboveItsTarget ()
	{
		// The label's corner is the screen point one unit above the stomach. Its y is flipped
		// because viewport y grows upward and GUI y grows downward.
		Rect r = Apoio.Controle("estrutura").rect;
		Vector3 v = Camera.main.WorldToViewportPoint(Apoio.Objeto("estômago").transform.position + Vector3.up);
		Assert.Equal(new Vector2(v.x * Screen.width, Screen.height - v.y * Screen.height), new Vector2(r.x, r.y));
	}

	[Fact]
	public void DiaphragmKeepsItsTextureAndNormalMapWhileTheRestIsXray ()
	{
		// Three respiratory presses reach the step that ghosts the diaphragm. It keeps its own
		// texture and normal map, while the trachea's xray material has no main texture.
		Apoio.Rodar("press Respiratório", "press Respiratório", "press Respiratório");
		Material material = Apoio.Objeto("diafragma").renderer.sharedMaterial;
		Assert.StartsWith("xray", material.name);
		Assert.Equal("diafragma_certo", material.mainTexture.name);
		Assert.Equal("diafragma_normal", material.GetTexture("_BumpMap").name);
		Assert.Null(Apoio.Objeto("traqueia").renderer.sharedMaterial.mainTexture);
	}
}
