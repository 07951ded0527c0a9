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
		// The collection's row heading is a prefab whose count the script writes before copying it.
		menu.MenuTxt[15].gameObject.SetActive(false);
		Resources.Register("Prefabs/ZukannMidasi", () =>
		{
			GameObject row = Make<Text>("ZukannMidasi");
			row.GetComponent<Text>().text = menu.MenuTxt[15].text;
			return row;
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
		yield return Make<logowait>("logowait");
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
		yield return clock;
		GameObject fight = Make<battle>("battle");
		// The result's texts lie in the battle layer, so ending the battle hides them.
		battle result = fight.GetComponent<battle>();
		foreach (Text text in new[] { result.syouhaitext, result.dametext, result.exptext }) text.transform.SetParent(menu.KouseiBato[4].transform, false);
		yield return fight;
		GameObject sinario = Make<StorySinario>("StorySinario");
		// The story's line lies in the story screen, so closing the story hides it.
		sinario.GetComponent<StorySinario>().serifu.transform.SetParent(menu.MenuObj[15].transform, false);
		yield return sinario;
		for (int i = 0; i <= 9; i++)
		{
			GameObject story = Make<Story>("Story" + i);
			story.GetComponent<Story>().Sno = i;
			yield return story;
		}
		yield return Make<osippa>("osippa");
		yield return Make<osikko>("osikko");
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
		GameObject report = Make<hakennitirann>("hakennitirann");
		report.GetComponent<hakennitirann>().sai = 1;
		yield return report;
	}

	/// <summary>
	/// Whether a handler's button takes a tap: some lie under a cover the scripts show over them,
	/// or in a panel the scripts show only while the offer stands.
	/// </summary>
	public static bool Pressable(Component target, string method)
	{
		if (target is jisseki track && method.Length == 8 && method.StartsWith("housyuu")) return track.DataObj[0].activeSelf && !track.DataBObj[method[7] - '0'].activeSelf;
		menubutton menu = target as menubutton;
		if (menu == null) return true;
		if (method.StartsWith("ofisu")) return !menu.upgurefuka[method == "ofisu" ? 1 : method[5] - '0'].activeSelf;
		if (method == "batokaisi") return !menu.batoNosousa[0].activeSelf;
		if (method == "YesButton") return !(menubutton.SenntakuTaipu == 3 && menu.MenuObj[43].activeSelf);
		if (method == "expbu") return menu.MenuObj[59].activeSelf;
		if (method == "expbu2") return menu.MenuObj[66].activeSelf;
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
