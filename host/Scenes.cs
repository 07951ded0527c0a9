using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

/// <summary>
/// Builds the game's two scenes and the prefabs the scripts load, as the engine's editor would have
/// laid them out: each object is made inactive, its fields are filled, then it is shown (Awake).
/// </summary>
public static class Scenes
{
	const int ArrayLength = 130;

	public static void Build(string scene)
	{
		Resources.Register("Prefabs/ButtonHakennAss", () =>
		{
			// The entry's id is its row offset: idH + 1 is the job it shows.
			GameObject entry = Make<hakennitirann>("ButtonHakennAss");
			entry.GetComponent<hakennitirann>().id = 1;
			return entry;
		});
		Resources.Register("Prefabs/ButtonBatoAss", () => Make<batoitirann>("ButtonBatoAss"));
		Resources.Register("Prefabs/FileButton", () => Make<Fileitirann>("FileButton"));
		Resources.Register("Prefabs/Barunn", () => Make<BarunnKo>("Barunn"));
		Resources.Register("Prefabs/New", () => Make<OnDisableYO>("New"));
		Resources.Register("Prefabs/fuutou", () =>
		{
			GameObject fuutou = Make<Dest>("fuutou");
			fuutou.GetComponent<Dest>().id = 1;
			fuutou.AddComponent<SpriteRenderer>();
			return fuutou;
		});

		List<GameObject> roots = new List<GameObject>();
		if (scene == "op")
		{
			GameObject title = Make<op>("op");
			Banner(title.GetComponent<op>().Obj[2]);
			roots.Add(title);
			roots.Add(Make<se>("se"));
			// The splash shows over the first scene at launch, so its lock is lifted here.
			roots.Add(Make<logowait>("logowait"));
		}
		else
		{
			roots.AddRange(Main());
		}
		foreach (GameObject go in roots) go.SetActive(true);
	}

	static IEnumerable<GameObject> Main()
	{
		// suuji loads the counters before menubutton's Start adds the day's login bonus to them.
		GameObject controller = Make<suuji>("ButtonController");
		Add<menubutton>(controller);
		Add<jisseki>(controller);
		Add<shop>(controller);
		Add<Barunn>(controller);
		Add<Moviepop>(controller);
		yield return controller;
		menubutton menu = controller.GetComponent<menubutton>();
		// The collection's row heading and cells are prefabs whose text the script writes before
		// copying them.
		menu.MenuTxt[15].gameObject.SetActive(false);
		menu.MenuTxt[18].gameObject.SetActive(false);
		Resources.Register("Prefabs/ZukannMidasi", () =>
		{
			GameObject row = Make<Text>("ZukannMidasi");
			row.GetComponent<Text>().text = menu.MenuTxt[15].text;
			return row;
		});
		Resources.Register("Prefabs/Zukakyara", () =>
		{
			GameObject cell = Make<Text>("Zukakyara");
			cell.GetComponent<Text>().text = menu.MenuTxt[18].text;
			return cell;
		});
		// The lists' containers lie in their panels, so hiding a panel removes its entries.
		menu.fuuiti3.transform.SetParent(menu.KouseiH[1].transform, false);
		menu.fuuiti5.transform.SetParent(menu.MenuObj[31].transform, false);
		menu.fuuiti6.transform.SetParent(menu.MenuObj[49].transform, false);
		menu.fuuiti7.transform.SetParent(menu.MenuObj[54].transform, false);
		menu.fuuiti2.transform.SetParent(menu.KouseiBato[0].transform, false);
		menu.fuuiti4.transform.SetParent(menu.KouseiB1.transform, false);
		foreach (GameObject container in new[] { menu.fuuiti, menu.fuuiti2, menu.fuuiti3, menu.fuuiti4, menu.fuuiti5, menu.fuuiti6, menu.fuuiti7, controller.GetComponent<Barunn>().fuuiti })
		{
			container.SetActive(true);
		}
		// A dispatch slot's long-dispatch and level-cap buttons lie in its free-slot panel.
		for (int i = 1; i <= 3; i++)
		{
			menu.MenuObj[19 + i].transform.SetParent(menu.hakennumu[i * 2 - 2].transform, false);
			menu.MenuObj[10 + i].transform.SetParent(menu.hakennumu[i * 2 - 2].transform, false);
		}
		// The repeat-draw button lies in the result screen, shown after a result while that gacha's
		// repeat is open.
		GameObject repeat = Make<osikko>("osikko");
		repeat.transform.SetParent(menu.gatyasinnkyuu[2].transform, false);
		repeat.SetActive(true);
		// The rank badge lies, shown, in the rank-up panel.
		suuji counters = controller.GetComponent<suuji>();
		counters.SuujiObj[1].transform.SetParent(counters.SuujiObj[0].transform, false);
		counters.SuujiObj[1].SetActive(true);
		for (int i = 80; i <= 88; i++) menu.MenuObj[i].AddComponent<TextMeshProUGUI>();
		menu.MenuObj[38].AddComponent<ScrollRect>();
		menu.MenuObj[57].AddComponent<ScrollRect>();
		menu.KouseiBato[0].AddComponent<ScrollRect>();
		shop store = controller.GetComponent<shop>();
		store.Obj[20].AddComponent<ScrollRect>();
		Banner(store.Obj[10]);

		yield return Make<AdfurikunMovieRewardUtility>("AdfurikunMovieRewardUtility");
		// The buy and restore buttons lie in the shop screen; item 4's in its row, shown after trial 184.
		store.Obj[19].transform.SetParent(store.Obj[0].transform, false);
		for (int i = 0; i <= 4; i++)
		{
			GameObject buy = Make<IAPButton>("buttonBuy" + i);
			IAPButton button = buy.GetComponent<IAPButton>();
			button.productId = "item" + i;
			button.onPurchaseFailed = store.miss;
			buy.transform.SetParent(store.Obj[i < 4 ? 0 : 19].transform, false);
			buy.SetActive(true);
		}
		GameObject restore = Make<RestoreButton>("RestoreButton");
		restore.transform.SetParent(store.Obj[0].transform, false);
		restore.SetActive(true);
		yield return Make<se>("se");
		yield return Make<bgm>("bgm");
		yield return Make<FadeScript>("FadeScript");
		yield return Make<souto>("souto");
		yield return Make<kyarasyousai>("kyarasyousai");
		for (int i = 1; i <= 48; i++)
		{
			GameObject cell = Make<kyaraitirann>("kyaraitirann" + i);
			cell.GetComponent<kyaraitirann>().id = i;
			Add<UGuiLongPress>(cell);
			yield return cell;
		}
		GameObject clock = Make<time>("time");
		// The dispatch report's texts lie in its panel, so closing the report hides them.
		for (int i = 0; i <= 5; i++) menu.hakennmesse[i].transform.SetParent(clock.GetComponent<time>().houkoku.transform, false);
		// So does its re-dispatch entry.
		GameObject report = Make<hakennitirann>("hakennitirann");
		report.GetComponent<hakennitirann>().sai = 1;
		report.transform.SetParent(clock.GetComponent<time>().houkoku.transform, false);
		report.SetActive(true);
		yield return clock;
		GameObject fight = Make<battle>("battle");
		// The result's texts lie in the battle layer, so ending the battle hides them.
		battle result = fight.GetComponent<battle>();
		foreach (Text text in new[] { result.syouhaitext, result.dametext, result.exptext }) text.transform.SetParent(menu.KouseiBato[4].transform, false);
		yield return fight;
		GameObject sinario = Make<StorySinario>("StorySinario");
		// The story's line lies in the story screen, so closing the story hides it.
		sinario.GetComponent<StorySinario>().serifu.transform.SetParent(menu.MenuObj[15].transform, false);
		// The tutorial's end button is a story button of the tutorial (story 101).
		sinario.GetComponent<StorySinario>().tyuuendB.AddComponent<Story>().Sno = 101;
		yield return sinario;
		// Chapter 0 lies in the story list, chapters 1 to 9 in their entries, shown once unlocked.
		for (int i = 0; i <= 9; i++)
		{
			GameObject story = Make<Story>("Story" + i);
			story.GetComponent<Story>().Sno = i;
			if (i > 0) menu.sutoObj[i].transform.SetParent(menu.MenuObj[14].transform, false);
			story.transform.SetParent((i == 0 ? menu.MenuObj[14] : menu.sutoObj[i]).transform, false);
			story.SetActive(true);
		}
		yield return Make<osippa>("osippa");
		GameObject map = Make<BattleMap>("BattleMap");
		// The map's areas lie in the map panel, so they are redrawn each time it opens.
		map.transform.SetParent(menu.KouseiBato[6].transform, false);
		yield return map;
		yield return Make<kyarae>("kyarae");
		for (int i = 1; i <= 4; i++)
		{
			GameObject share = Make<SocialC>("SocialC" + i);
			share.GetComponent<SocialC>().id = i;
			yield return share;
		}
		yield return Make<tatti>("tatti");
		yield return Make<VolumeSE>("VolumeSE");
	}

	// The panel that each of menubutton's dialog and offer buttons lies in, shown only while it stands.
	static readonly Dictionary<string, Func<menubutton, GameObject>> Panels = new Dictionary<string, Func<menubutton, GameObject>>
	{
		{ "YesButton", m => m.Senntakusi[0] }, { "NoButton", m => m.Senntakusi[0] },
		{ "YesButtonCM", m => m.MenuObj[40] }, { "YesButtonCM2", m => m.MenuObj[41] }, { "YesButtonCM3", m => m.MenuObj[47] },
		{ "CMExp", m => m.MenuObj[65] }, { "CMmisskuri", m => m.MenuObj[71] },
		{ "enabu", m => m.batoNosousa[4] }, { "expbu", m => m.MenuObj[59] }, { "expbu2", m => m.MenuObj[66] },
	};

	/// <summary>
	/// Whether a handler's button takes a tap: some lie under a cover the scripts show over them,
	/// or in a panel the scripts show only while the offer stands.
	/// </summary>
	public static bool Pressable(Component target, string method)
	{
		if (target is jisseki track && method.Length == 8 && method.StartsWith("housyuu")) return track.DataObj[0].activeSelf && !track.DataBObj[method[7] - '0'].activeSelf;
		if (target is Barunn balloon) return method.StartsWith("erabu") ? balloon.Obj[1].activeSelf : method != "batu" || balloon.Obj[4].activeSelf;
		if (target is Story story) return (method == "tyuuend") == (story.Sno == 101);
		menubutton menu = target as menubutton;
		if (menu == null) return true;
		if (Panels.TryGetValue(method, out Func<menubutton, GameObject> panel) && !panel(menu).activeSelf) return false;
		if (method.StartsWith("ofisu")) return !menu.upgurefuka[method == "ofisu" ? 1 : method[5] - '0'].activeSelf;
		if (method.StartsWith("kunnrennButton")) return !menu.kupgurefuka[method == "kunnrennButton" ? 1 : method[14] - '0'].activeSelf;
		if (method == "batokaisi") return !menu.batoNosousa[0].activeSelf;
		if (method == "YesButton") return !(menubutton.SenntakuTaipu == 3 && menu.MenuObj[43].activeSelf);
		if (method == "buttonkannbann") return !menu.MenuObj[26].activeSelf;
		int slot = method[method.Length - 1] - '0';
		if (slot < 1 || slot > 3) return true;
		if (method.StartsWith("hakenntannki")) return menu.hakennumu[slot * 2 - 2].activeSelf;
		if (method.StartsWith("hakenntyouki")) return menu.MenuObj[19 + slot].activeInHierarchy;
		if (method.StartsWith("syugyou")) return menu.MenuObj[10 + slot].activeInHierarchy;
		if (method.StartsWith("hakenntyuusi") || method.StartsWith("hakennCM")) return menu.hakennumu[slot * 2 - 1].activeSelf;
		return true;
	}

	static void Banner(GameObject banner)
	{
		banner.AddComponent<AdfurikunUtility>();
		banner.SetActive(true);
	}

	/// <summary>An inactive object with an Image and the component T, its fields filled.</summary>
	public static GameObject Make<T>(string name) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.AddComponent<Image>();
		Add<T>(go);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component, new()
	{
		T component = go.AddComponent<T>();
		Fill(component);
		return component;
	}

	// What the scene would hold: a new object for each empty field, named after it.
	static void Fill(Component component)
	{
		string owner = component.GetType().Name;
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
		{
			Type type = field.FieldType;
			object value = field.GetValue(component);
			string name = owner + "." + field.Name;
			if (type.IsArray && Fillable(type.GetElementType()) && (value == null || ((Array)value).Length == 0))
			{
				Array array = Array.CreateInstance(type.GetElementType(), ArrayLength);
				for (int i = 0; i < ArrayLength; i++) array.SetValue(New(type.GetElementType(), name + "[" + i + "]", component), i);
				field.SetValue(component, array);
			}
			else if (type.IsGenericType && value is IList list && list.Count == 0 && Fillable(type.GetGenericArguments()[0]))
			{
				for (int i = 0; i < ArrayLength; i++) list.Add(New(type.GetGenericArguments()[0], name + "[" + i + "]", component));
			}
			else if (Fillable(type) && value == null)
			{
				field.SetValue(component, New(type, name, component));
			}
		}
	}

	static bool Fillable(Type type)
	{
		return type == typeof(GameObject) || type == typeof(Sprite) || type == typeof(AudioClip)
			|| type == typeof(Text) || type == typeof(Image) || type == typeof(ScrollRect)
			|| type == typeof(Scrollbar) || type == typeof(TextMeshProUGUI);
	}

	static object New(Type type, string name, Component owner)
	{
		if (type == typeof(Sprite)) return new Sprite { name = name };
		if (type == typeof(AudioClip)) return new AudioClip { name = name };
		GameObject go = new GameObject(name);
		go.transform.SetParent(owner.transform, false);
		go.AddComponent<Image>();
		if (type == typeof(GameObject))
		{
			// Panels and marks start hidden: the scripts show them.
			go.SetActive(false);
			return go;
		}
		if (type == typeof(Image)) return go.GetComponent<Image>();
		if (type == typeof(Text)) return go.AddComponent<Text>();
		if (type == typeof(ScrollRect)) return go.AddComponent<ScrollRect>();
		if (type == typeof(Scrollbar)) return go.AddComponent<Scrollbar>();
		return go.AddComponent<TextMeshProUGUI>();
	}
}
