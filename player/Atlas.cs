// The player's level 2, the atlas: the main camera, an object with every button script, the
// frame rate, the search objects with the five databases of data/, the caption, the search
// overlay, the male and female bodies with their structures, the ground and the planes.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static partial class Niveis
{
	/// <summary>
	/// The structures, in the order of the databases' keys (row k of each database is structure k's
	/// name in that language): tag, female body or not, place in the body and size.
	/// </summary>
	static readonly (string tag, bool feminino, Vector3 lugar, Vector3 tamanho)[] estruturas = {
		("pele", false, new Vector3(0, 1, 0), new Vector3(0.9f, 2, 0.5f)),
		("musculo1", false, new Vector3(0, 1.45f, -0.2f), new Vector3(0.5f, 0.2f, 0.06f)),
		("musculo1", false, new Vector3(0.35f, 1.6f, -0.1f), new Vector3(0.12f, 0.15f, 0.12f)),
		("musculo2", false, new Vector3(0, 1.05f, -0.2f), new Vector3(0.25f, 0.4f, 0.05f)),
		("musculo3", false, new Vector3(0, 1, -0.16f), new Vector3(0.4f, 0.3f, 0.03f)),
		("osso", false, new Vector3(0, 1.85f, 0), new Vector3(0.22f, 0.25f, 0.25f)),
		("osso", false, new Vector3(0.12f, 0.55f, 0), new Vector3(0.06f, 0.45f, 0.06f)),
		("cartilagem", false, new Vector3(0, 1.35f, -0.15f), new Vector3(0.3f, 0.1f, 0.03f)),
		("dentes", false, new Vector3(0, 1.72f, -0.1f), new Vector3(0.08f, 0.03f, 0.03f)),
		("pulmao", false, new Vector3(-0.12f, 1.4f, 0), new Vector3(0.14f, 0.25f, 0.14f)),
		("pulmao", false, new Vector3(0.12f, 1.4f, 0), new Vector3(0.14f, 0.25f, 0.14f)),
		("traqueia", false, new Vector3(0, 1.6f, -0.02f), new Vector3(0.03f, 0.12f, 0.03f)),
		("laringe", false, new Vector3(0, 1.67f, -0.04f), new Vector3(0.05f, 0.05f, 0.05f)),
		("laringe2", false, new Vector3(0, 1.7f, -0.03f), new Vector3(0.03f, 0.02f, 0.02f)),
		("diafragma", false, new Vector3(0, 1.22f, 0), new Vector3(0.35f, 0.03f, 0.25f)),
		("venoso", false, new Vector3(-0.04f, 1.45f, 0.02f), new Vector3(0.03f, 0.15f, 0.03f)),
		("arterial", false, new Vector3(0.03f, 1.42f, 0.03f), new Vector3(0.03f, 0.2f, 0.03f)),
		("coracao", false, new Vector3(0.03f, 1.35f, -0.03f), new Vector3(0.12f, 0.12f, 0.1f)),
		("cerebro", false, new Vector3(0, 1.9f, 0), new Vector3(0.18f, 0.14f, 0.2f)),
		("cerebelo", false, new Vector3(0, 1.82f, 0.07f), new Vector3(0.1f, 0.06f, 0.06f)),
		("olho", false, new Vector3(0.04f, 1.8f, -0.1f), new Vector3(0.03f, 0.03f, 0.03f)),
		("nervo", false, new Vector3(-0.12f, 0.6f, 0.03f), new Vector3(0.02f, 0.4f, 0.02f)),
		("cerebelo2", false, new Vector3(0, 1.77f, 0.03f), new Vector3(0.04f, 0.08f, 0.04f)),
		("digestivo", false, new Vector3(0.06f, 1.12f, -0.04f), new Vector3(0.12f, 0.1f, 0.08f)),
		("digestivo", false, new Vector3(0, 0.95f, -0.05f), new Vector3(0.25f, 0.15f, 0.1f)),
		("lingua", false, new Vector3(0, 1.73f, -0.07f), new Vector3(0.04f, 0.01f, 0.04f)),
		("figado", false, new Vector3(-0.08f, 1.15f, -0.03f), new Vector3(0.18f, 0.1f, 0.12f)),
		("baco", false, new Vector3(0.14f, 1.13f, 0.04f), new Vector3(0.04f, 0.08f, 0.04f)),
		("pancreas", false, new Vector3(0.02f, 1.08f, 0.03f), new Vector3(0.14f, 0.03f, 0.03f)),
		("testiculos", false, new Vector3(0, 0.75f, -0.06f), new Vector3(0.05f, 0.04f, 0.04f)),
		("rins", false, new Vector3(-0.07f, 1.05f, 0.06f), new Vector3(0.05f, 0.1f, 0.04f)),
		("rins", false, new Vector3(0.07f, 1.05f, 0.06f), new Vector3(0.05f, 0.1f, 0.04f)),
		("dutoeferente", false, new Vector3(0.03f, 0.82f, -0.03f), new Vector3(0.01f, 0.08f, 0.01f)),
		("penis", false, new Vector3(0, 0.8f, -0.1f), new Vector3(0.04f, 0.1f, 0.04f)),
		("bexiga", false, new Vector3(0, 0.86f, -0.05f), new Vector3(0.08f, 0.06f, 0.06f)),
		("ureter", false, new Vector3(0.05f, 0.95f, 0.05f), new Vector3(0.01f, 0.15f, 0.01f)),
		("prostata", false, new Vector3(0, 0.82f, -0.04f), new Vector3(0.03f, 0.03f, 0.03f)),
		("noduloslinfaticos", false, new Vector3(0.2f, 1.45f, 0), new Vector3(0.04f, 0.04f, 0.04f)),
		("vasoslinfaticos", false, new Vector3(-0.02f, 1.3f, 0.06f), new Vector3(0.01f, 0.3f, 0.01f)),
		("pele", true, new Vector3(0, 1, 0), new Vector3(0.85f, 1.9f, 0.5f)),
		("vagina", true, new Vector3(0, 0.82f, -0.02f), new Vector3(0.04f, 0.08f, 0.04f)),
	};

	/// <summary>
	/// Reads data/&lt;nome&gt;.txt from the folder beside the running program and wraps its text in
	/// a TextAsset named after the file, so each search database is one text table; a missing file
	/// makes File.ReadAllText throw and stops the level build.
	/// </summary>
	static TextAsset Base (string nome)
	{
		return new TextAsset(File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "data", nome + ".txt"))) { name = nome };
	}

	/// <summary>The names column of a database, by key.</summary>
	static string[] Nomes (TextAsset db) { return UniDDatabaseCs.GetArrayOfTextInColumn(db, UniDDatabaseCs.GetColumnName(db, 1)); }

	/// <summary>
	/// Builds an object with the given tag and a renderer holding the material, which starts shown;
	/// assigning through the material setter leaves that Material shared until some script reads
	/// renderer.material, which hands that renderer its own copy.
	/// </summary>
	static GameObject Visivel (string nome, string tag, Material material)
	{
		GameObject g = new GameObject(nome) { tag = tag };
		g.AddComponent<Renderer>().material = material;
		return g;
	}

	/// <summary>Level 2: the atlas.</summary>
	static void Atlas ()
	{
		// One Material per distinct tag, so both "osso" rows, both "rins" rows and both "pele"
		// bodies share one material; without Distinct, ToDictionary would throw on the repeated
		// tags.
		Dictionary<string, Material> mats = estruturas.Select(e => e.tag).Distinct().ToDictionary(t => t, Mat);
		// The one x-ray material that the skin and every body-system button receive.
		Material xray = Mat("xray");

		// The orbit target: with OrbitCam's x = y = 0 and dist = 5 the camera sits at (0, 1, -5)
		// looking along +z, so the bodies, set near z = 0 in estruturas, start in view.
		GameObject pivo = new GameObject("pivo");
		pivo.transform.position = new Vector3(0, 1, 0);
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>().backgroundColor = new Color(0.9f, 0.9f, 0.9f, 1);
		OrbitCam orbita = camera.AddComponent<OrbitCam>();
		orbita.target = pivo.transform;
		// OrbitCam copies this into its static matselect in Start.
		orbita.matselecao = Mat("select");

		// The ground gets no collider, so clicks through it reach no object.
		GameObject chao = Visivel("base", "Untagged", Mat("base"));
		chao.transform.localScale = new Vector3(6, 0.02f, 6);
		// Both planes are built with their renderer off and a tag equal to their name.
		Visivel("planos01", "planos01", Mat("planos")).renderer.enabled = false;
		Visivel("planos02", "planos02", Mat("planos")).renderer.enabled = false;
		botaoSkybox ceu = camera.AddComponent<botaoSkybox>();
		ceu.dayMaterial = Mat("ceu_dia");
		ceu.nightMaterial = Mat("ceu_noite");
		ceu.day = Tex("dia");
		ceu.night = Tex("noite");
		ceu.day2 = Tex("dia2");
		ceu.night2 = Tex("noite2");
		// The button starts with the night texture.
		ceu.ButtonText = ceu.night;
		// The @ lets the field named base be used, since base is a C# keyword.
		ceu.@base = chao;

		// The search overlay: a plane just before the camera that moves with it, over the body and
		// not under the result list on the right.
		GameObject plano = Visivel("searchTrava", "Untagged", Mat("busca"));
		// The collider is off because Physics.Raycast tests only enabled colliders; an enabled box
		// this close to the camera would be hit first and block picking.
		plano.AddComponent<Collider>().enabled = false;
		plano.renderer.enabled = false;
		plano.transform.parent = camera.transform;
		// Set after parenting, so the offset is in camera space: one unit ahead and shifted left,
		// turning and moving with the camera.
		plano.transform.localPosition = new Vector3(-0.33f, 0, 1);
		plano.transform.localScale = new Vector3(0.88f, 1.2f, 0.01f);
		// The script gets a reference to the plane it sits on.
		plano.AddComponent<searchTrava>().plano = plano;

		// Both body groups hang under modelo, so when onScreenControl moves modelo both bodies
		// move with it.
		GameObject modelo = new GameObject("modelo");
		GameObject masculino = new GameObject("masculino") { tag = "male" };
		GameObject feminino = new GameObject("feminino") { tag = "female" };
		masculino.transform.parent = modelo.transform;
		feminino.transform.parent = modelo.transform;
		// The buttons are built before the structures, but all of them still exist before
		// EnviarMain runs at the end.
		Botoes(modelo, mats, xray);

		GameObject fps = new GameObject("framerate");
		// Jogador.Tela prints each enabled GUIText, this one included.
		fps.AddComponent<GUIText>();
		fps.AddComponent<framerate>();
		mysearchV2 busca = Novo<mysearchV2>("mysearchV2");
		busca.dbbr = Base("dbbr");
		busca.dbus = Base("dbus");
		busca.dbfr = Base("dbfr");
		busca.dbsp = Base("dbsp");
		busca.dbjp = Base("dbjp");
		// Column indexes count from 0 and column 0 is the key, so 1 is the first names column, the
		// same column Nomes reads.
		busca.columnNumberOne = 1;
		busca.searchOperation = OperationType6.All;
		busca.lupa = Tex("lupa");
		Novo<searchV2>("searchV2");
		Novo<legendav2>("legendav2");

		// Each array follows the file's row order after the title line, and row i names
		// estruturas[i]; each database needs at least 41 data rows, or the indexing in the loop
		// throws.
		string[] br = Nomes(busca.dbbr), us = Nomes(busca.dbus), fr = Nomes(busca.dbfr), sp = Nomes(busca.dbsp), jp = Nomes(busca.dbjp);
		// One marker texture shared by every structure's gizmoleg.
		Texture marcador = Tex("marcador");
		for (int i = 0; i < estruturas.Length; i++) {
			var e = estruturas[i];
			// The object is named with the Portuguese name; the tag and material come from the
			// table entry.
			GameObject g = Visivel(br[i], e.tag, mats[e.tag]);
			// The parent is set before the position, and the position setter then stores the local
			// offset; both groups sit at the origin unrotated, so local equals world here.
			g.transform.parent = (e.feminino ? feminino : masculino).transform;
			g.transform.position = e.lugar;
			g.transform.localScale = e.tamanho;
			// botaoPele never turns the skin's collider, so a shown skin would catch every click.
			g.AddComponent<Collider>().enabled = e.tag != "pele";
			legendav4 legenda = g.AddComponent<legendav4>();
			legenda.textbr = br[i];
			legenda.textus = us[i];
			legenda.textfr = fr[i];
			legenda.textsp = sp[i];
			legenda.textjp = jp[i];
			g.AddComponent<gizmoleg>().ev = marcador;
			// Only bones get the screen caption that legendaOssos draws.
			if (e.tag == "osso") g.AddComponent<legendaOssos>();
		}
		// FindWithTag returns a single object; "diafragma" and "coracao" are each used once in the
		// table.
		diafragma diafragma = GameObject.FindWithTag("diafragma").AddComponent<diafragma>();
		diafragma.Certo = Tex("diafragma_certo");
		diafragma.normal = Tex("diafragma_normal");
		GameObject coracao = GameObject.FindWithTag("coracao");
		// The MeshFilter is added before highpoly, which gets two empty meshes told apart only by
		// name.
		coracao.AddComponent<MeshFilter>();
		highpoly detalhe = coracao.AddComponent<highpoly>();
		detalhe.alta = new Mesh { name = "coracao_alta" };
		detalhe.baixa = new Mesh { name = "coracao_baixa" };
		// Two structures are tagged "digestivo", and only the one FindWithTag returns gets the
		// label.
		GameObject estomago = GameObject.FindWithTag("digestivo");
		estomago.AddComponent<objectlabel>().target = estomago.transform;
		// Runs last so that every object above receives Main; EnviarMain walks a snapshot, so
		// objects created during Main do not receive it.
		EnviarMain();
	}

	/// <summary>The labels of a body-system button in the languages its constructor leaves empty.</summary>
	static void Rotulos (MonoBehaviour botao, string sp, string fr, string jp, string la)
	{
		// Sets the labels by reflection on public fields; the Spanish, French and Japanese fields
		// must exist or GetField returns null and SetValue throws, while the Latin field is set
		// only when present.
		System.Type t = botao.GetType();
		t.GetField("rotulosp").SetValue(botao, sp);
		t.GetField("rotulofr").SetValue(botao, fr);
		t.GetField("rotulojp").SetValue(botao, jp);
		if (t.GetField("rotulola") != null) t.GetField("rotulola").SetValue(botao, la);
	}

	/// <summary>The object with every button script and their inspector values.</summary>
	static void Botoes (GameObject modelo, Dictionary<string, Material> mats, Material xray)
	{
		GameObject g = new GameObject("botoes");
		botaoPele pele = g.AddComponent<botaoPele>();
		pele.xray = xray;
		// Both skins are Niveis' static GUISkins, shared with every other level.
		pele.regularskin = regular;
		pele.japanskin = japonesa;
		pele.rotulobr = "Pele";
		pele.rotuloen = "Skin";
		Rotulos(pele, "Piel", "Peau", "皮膚", "Cutis");
		pele.tooltip2br = "clique para ver através da pele";
		pele.tooltip2us = "click to see through the skin";
		pele.gizmoleg2 = Tex("marcador");
		botaoMusculatura musculos = g.AddComponent<botaoMusculatura>();
		// The same Material object the muscle structures were given, so changing its properties
		// affects all of them until a renderer has taken its own copy.
		musculos.mat = mats["musculo1"];
		musculos.xray = xray;
		Rotulos(musculos, "Muscular", "Musculaire", "筋肉", "Musculi");
		botaoOssos ossos = g.AddComponent<botaoOssos>();
		ossos.mat = mats["osso"];
		ossos.mat2 = mats["cartilagem"];
		ossos.xray = xray;
		Rotulos(ossos, "Esqueleto", "Squelette", "骨格", "Sceletus");
		botaoRespiratorio respiratorio = g.AddComponent<botaoRespiratorio>();
		respiratorio.xray = xray;
		Rotulos(respiratorio, "Respiratorio", "Respiratoire", "呼吸器", "Respiratorium");
		botaoCirculacao circulacao = g.AddComponent<botaoCirculacao>();
		circulacao.xray = xray;
		// Arteries and veins get their own x-ray materials, separate from the common one.
		circulacao.xrayart = Mat("xray_arterial");
		circulacao.xrayven = Mat("xray_venoso");
		// A null Latin label: when the field exists it is set to null.
		Rotulos(circulacao, "Circulatorio", "Circulatoire", "循環器", null);
		botaoNervoso nervoso = g.AddComponent<botaoNervoso>();
		nervoso.mat = mats["cerebro"];
		nervoso.mat4 = mats["nervo"];
		nervoso.xray = xray;
		Rotulos(nervoso, "Nervioso", "Nerveux", "神経", "Nervosum");
		botaoDigestivo digestivo = g.AddComponent<botaoDigestivo>();
		digestivo.xray = xray;
		Rotulos(digestivo, "Digestivo", "Digestif", "消化器", "Digestorium");
		botaoGenitalUrinario genital = g.AddComponent<botaoGenitalUrinario>();
		genital.xray = xray;
		Rotulos(genital, "Reproductor", "Reproducteur", "生殖器", null);
		botaoLinfatico linfatico = g.AddComponent<botaoLinfatico>();
		linfatico.mat = mats["noduloslinfaticos"];
		linfatico.mat2 = mats["vasoslinfaticos"];
		linfatico.xray = xray;
		Rotulos(linfatico, "Linfático", "Lymphatique", "リンパ", "Lymphaticum");

		// Subtitle and rotation labels are set for all five languages.
		botaoRemoveTudo tudo = g.AddComponent<botaoRemoveTudo>();
		tudo.texremove = Tex("remover");
		tudo.myskin = regular;
		tudo.subtitles_pt = "legendas";
		tudo.rotation_pt = "rotação";
		tudo.subtitles_us = "subtitles";
		tudo.rotation_us = "rotation";
		tudo.subtitles_sp = "subtítulos";
		tudo.rotation_sp = "rotación";
		tudo.subtitles_fr = "sous-titres";
		tudo.rotation_fr = "rotation";
		tudo.subtitles_jp = "字幕";
		tudo.rotation_jp = "回転";
		botaoMaleFemale corpos = g.AddComponent<botaoMaleFemale>();
		corpos.texmale = Tex("masculino");
		corpos.texfemale = Tex("feminino");
		botaoExcluir excluir = g.AddComponent<botaoExcluir>();
		excluir.excluirbr = "ocultar";
		excluir.incluirbr = "mostrar";
		excluir.excluirus = "hide";
		excluir.incluirus = "show";
		excluir.excluirsp = "ocultar";
		excluir.incluirsp = "mostrar";
		excluir.excluirfr = "masquer";
		excluir.incluirfr = "afficher";
		excluir.excluirjp = "隠す";
		excluir.incluirjp = "表示";
		// Only the Portuguese, English and Spanish detail labels are set here; the French and
		// Japanese ones are not.
		botaoHighpoly detalhe = g.AddComponent<botaoHighpoly>();
		detalhe.myskin = regular;
		detalhe.rotulobr = " detalhe";
		detalhe.rotuloen = " detail";
		detalhe.rotulosp = " detalle";
		botaoHelpCreditos ajuda = g.AddComponent<botaoHelpCreditos>();
		ajuda.myskin = regular;
		ajuda.helpbr = Tex("ajuda_br");
		ajuda.helpus = Tex("ajuda_us");
		ajuda.helpfr = Tex("ajuda_fr");
		ajuda.helpsp = Tex("ajuda_sp");
		ajuda.helpjp = Tex("ajuda_jp");
		g.AddComponent<botaoSair>().myskin = regular;
		botaoRotate rotacao = g.AddComponent<botaoRotate>();
		rotacao.rotate0 = Tex("rotate0");
		rotacao.rotate1 = Tex("rotate1");
		rotacao.rotate2 = Tex("rotate2");
		// Unlike level 0's flags, this set includes a Latin flag.
		idioma idiomas = g.AddComponent<idioma>();
		idiomas.brTexture = Tex("flag_br");
		idiomas.usTexture = Tex("flag_us");
		idiomas.frTexture = Tex("flag_fr");
		idiomas.jpTexture = Tex("flag_jp");
		idiomas.spTexture = Tex("flag_sp");
		idiomas.laTexture = Tex("flag_la");
		// OrbitCam drags only while onScreenControl.btnpressed is 0, so these buttons and the
		// mouse orbit do not act at once.
		onScreenControl controles = g.AddComponent<onScreenControl>();
		controles.target = modelo;
		controles.velomovi = 0.01f;
		controles.upTexture = Tex("pan_up");
		controles.downTexture = Tex("pan_down");
		controles.rightTexture = Tex("pan_right");
		controles.leftTexture = Tex("pan_left");
		controles.rupTexture = Tex("orbit_up");
		controles.rdownTexture = Tex("orbit_down");
		controles.rrightTexture = Tex("orbit_right");
		controles.rleftTexture = Tex("orbit_left");
	}
}
