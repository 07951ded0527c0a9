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
		Resources.Register("Prefabs/ButtonHakennAss", () => Make<hakennitirann>("ButtonHakennAss"));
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
		GameObject controller = Make<menubutton>("ButtonController");
		Add<suuji>(controller);
		Add<jisseki>(controller);
		Add<shop>(controller);
		Add<Barunn>(controller);
		Add<Moviepop>(controller);
		yield return controller;
		menubutton menu = controller.GetComponent<menubutton>();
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
		for (int i = 0; i <= 3; i++)
		{
			GameObject buy = Make<IAPButton>("buttonBuy" + i);
			IAPButton button = buy.GetComponent<IAPButton>();
			button.productId = "item" + i;
			button.onPurchaseFailed = store.miss;
			yield return buy;
		}
		yield return Make<RestoreButton>("RestoreButton");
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
		yield return Make<time>("time");
		yield return Make<battle>("battle");
		yield return Make<StorySinario>("StorySinario");
		for (int i = 0; i <= 9; i++)
		{
			GameObject story = Make<Story>("Story" + i);
			story.GetComponent<Story>().Sno = i;
			yield return story;
		}
		yield return Make<osippa>("osippa");
		yield return Make<osikko>("osikko");
		yield return Make<BattleMap>("BattleMap");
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
