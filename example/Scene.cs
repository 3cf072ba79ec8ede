// The host's part of a scene, which the Unity editor and the scene files do in the game: builds the
// objects that a scene holds and sets the fields that the editor would set. The example and the
// tests use it.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	// Fills each empty public field of the component that holds an engine object with a fresh one: a
	// GameObject, a Sprite or AudioClip, or a new object with the built-in component (Text, Image,
	// AudioSource, Transform, ...), named after the field; an array gets count of them. Fields that
	// hold the game's own scripts are left to the caller.
	public static T Fill<T>(T component, int count = 3) where T : Component
	{
		foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			Type type = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
			if ((object)f.GetValue(component) != null || !typeof(UnityEngine.Object).IsAssignableFrom(type) || typeof(MonoBehaviour).IsAssignableFrom(type))
			{
				continue;
			}
			if (f.FieldType.IsArray)
			{
				Array array = Array.CreateInstance(type, count);
				for (int i = 0; i < count; i++)
				{
					array.SetValue(New(type, f.Name + i), i);
				}
				f.SetValue(component, array);
			}
			else
			{
				f.SetValue(component, New(type, f.Name));
			}
		}
		return component;
	}

	static UnityEngine.Object New(Type type, string name)
	{
		if (type == typeof(GameObject))
		{
			return new GameObject(name);
		}
		if (typeof(Transform).IsAssignableFrom(type))
		{
			return new GameObject(name).transform;
		}
		if (typeof(Component).IsAssignableFrom(type))
		{
			return new GameObject(name).AddComponent(type);
		}
		UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}

	// A level's scene: the sound objects, "GameManager" with TrainController and its HUD, and
	// "SelectedTrain" with its engine "EngineCollider". No save point; max XP 300 in every level.
	public static TrainController Level(int stations)
	{
		Fill(new GameObject("SoundController").AddComponent<SoundController>());
		BGSoundManager levelSounds = Fill(new GameObject("BGSoundManager").AddComponent<BGSoundManager>(), 2);
		GameObject train = new GameObject("SelectedTrain");
		GameObject engine = new GameObject("EngineCollider");
		engine.transform.parent = train.transform;
		engine.AddComponent<BoxCollider>();
		engine.AddComponent<MoveTrain>().CanDrive = true;
		TrainSelfControll self = train.AddComponent<TrainSelfControll>();
		self.engineRb = engine.AddComponent<Rigidbody>();
		self.MaxSpeed = 100;
		Fill(self);
		Fill(train.AddComponent<CamManager>(), 4);
		foreach (AudioSource source in levelSounds.Sources.Concat(Fill(train.AddComponent<TrainSound>(), 2).Sources))
		{
			source.clip = new AudioClip();
		}
		TrainController controller = new GameObject("GameManager").AddComponent<TrainController>();
		controller.TrainOnTrack = train;
		controller.Scon = self;
		controller.TotalStations = stations;
		controller.maxXP = Enumerable.Repeat(300, 18).ToArray();
		Fill(controller, 4);
		controller.SavePoint = null;
		controller.DoorButton.AddComponent<Image>();
		return controller;
	}
}
