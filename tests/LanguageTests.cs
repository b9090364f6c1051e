/*
 * Checks that LanguageLoader writes its texts into PlayerPrefs under LANG and dialog keys: in
 * English on a first start, in the chosen language one frame after a switch, and in the saved
 * language on a later start. Each test begins with an empty scene and empty prefs, and console
 * output is discarded.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// Jobs 1 to 3: the texts, through LanguageLoader on the player loop.
public class LanguageTests {

	public LanguageTests () {
		PlayerLoop.Reset ();
		PlayerPrefs.DeleteAll ();
		Console.SetOut (TextWriter.Null);
	}

	// A new run's LanguageController: its Start, then a frame.
	static void StartLoader () {
		new GameObject ("LanguageController").AddComponent<LanguageLoader> ().IndexSize = 58;
		// This single frame runs the new loader's Awake, Start and Update, so the texts are
		// already in PlayerPrefs when it returns.
		PlayerLoop.Frame ();
	}

	static void Switch (int language) {
		AppCount.LanguageSelected = language;
		AppCount.LanguageChanged = true;
		// Both static flags are set before the frame because the loader acts on LanguageChanged
		// during Update, and the test then expects the flag cleared.
		PlayerLoop.Frame ();
	}

	[Fact]
	public void FirstStartWritesTheEnglishTextsAndDialogs () {
		StartLoader ();
		Assert.Equal ("Play", PlayerPrefs.GetString ("LANG0"));
		Assert.Equal ("Times Up", PlayerPrefs.GetString ("LANG56"));
		Assert.Equal ("Previous Episode", PlayerPrefs.GetString ("LANG57"));
		Assert.StartsWith ("The victim is strangled to death.", PlayerPrefs.GetString ("11DialogGet0"));
		Assert.Equal (1, PlayerPrefs.GetInt ("11CharGet0"));
		Assert.Equal (2, PlayerPrefs.GetInt ("GetTotalDialog18"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SelectedLanuuage"));
	}

	[Fact]
	public void SwitchRewritesTheTextsOnTheNextFrame () {
		StartLoader ();
		Switch (2);
		Assert.Equal ("Jugar", PlayerPrefs.GetString ("LANG0"));
		Assert.Equal ("Se acabó el tiempo", PlayerPrefs.GetString ("LANG56"));
		Assert.Equal ("Anterior Episodio", PlayerPrefs.GetString ("LANG57"));
		Assert.Equal (2, PlayerPrefs.GetInt ("SelectedLanuuage"));
		Assert.False (AppCount.LanguageChanged);
	}

	[Fact]
	public void LaterStartLoadsTheSavedLanguage () {
		StartLoader ();
		Switch (3);
		// Reset empties the scene and the waiting routines but keeps PlayerPrefs, so the second
		// loader finds the language that the switch to 3 saved.
		PlayerLoop.Reset ();
		StartLoader ();
		Assert.Equal ("Jogar", PlayerPrefs.GetString ("LANG0"));
		Assert.Equal ("Anterior Episódio", PlayerPrefs.GetString ("LANG57"));
	}
}
