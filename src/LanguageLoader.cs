/*
 * Builds fixed tables of interface labels in three languages and one set of English dialog lines,
 * then copies the chosen language into PlayerPrefs under computed keys. Start fills the static
 * arrays, records a dialog count per screen, and picks the language from saved prefs, using 1 on a
 * first run or when none is stored; it then raises AppCount.LanguageChanged. Update watches that
 * flag and writes the strings of language 1, 2 or 3 under their keys. It then saves the selection,
 * marks a language as committed with GLC and clears the flag, so the writes happen once per change
 * rather than every frame.
 */
using UnityEngine;
using System;

public class LanguageLoader : MonoBehaviour {

	/// <summary>
	/// Maps each UI label slot to the number used in its PlayerPrefs key LANG followed by that
	/// number; most slots map to their own index, while several map to 99. Like every table here it
	/// is static, so all instances share it, and it is null until some LanguageLoader's Start has
	/// run.
	/// </summary>
	public static int[] UN_KEY_COMMONLANG ;
	public static string[] USA;
	public static string[] Spanish;
	public static string[] Portuguese;

		/// <summary>
		/// Screen number for each dialog slot; together with UN_KEY it forms the dialog and speaker
		/// keys that Update writes for language 1.
		/// </summary>
		public static int[] SceenKey ;
		/// <summary>
		/// Position of a dialog slot within its screen: the filled slots alternate 0 and 1, so the
		/// two lines of each screen get indices 0 and 1.
		/// </summary>
		public static int[] UN_KEY;
		public static int[] CH_TEM;
		/// <summary>
		/// Speaker number stored with each English dialog line under its CharGet key; filled slots
		/// hold 1 or 2, except slot 27, which holds 3, and slot 31, which holds 4.
		/// </summary>
		public static int[] Character;
		public static string[] USA_Dialogs;
		public static string[] Spanish_Dialogs;
		public static string[] Portuguese_Dialogs;
		/// <summary>
		/// Set true for each label slot as Update writes it; nothing here resets it, so after the
		/// first commit every slot stays true.
		/// </summary>
		public static bool[] UpdateLanguageComplete;
		public int IndexSize;
	// Use this for initialization
	void  Start () {
				// Every array is sized from IndexSize, set in the Inspector. The tables below
				// write up to index 57, so IndexSize must be at least 58 or Start throws
				// IndexOutOfRangeException before the language is loaded.
				UpdateLanguageComplete = new bool[IndexSize];
		USA =new string[IndexSize];
		Spanish=new string[IndexSize];
		Portuguese =new string[IndexSize];

		UN_KEY =new int[IndexSize];
		Character =new int[IndexSize];
		SceenKey=new int[IndexSize];
		CH_TEM=new int[IndexSize];
		USA_Dialogs =new string[IndexSize];
		Spanish_Dialogs=new string[IndexSize];
		Portuguese_Dialogs=new string[IndexSize];
		        UN_KEY_COMMONLANG=new int[IndexSize];


		// Slot i feeds key LANG followed by this value; with the identity entries, LANG5 holds the
		// text of slot 5.
		UN_KEY_COMMONLANG[0]=0;
		// Slots 1, 8, 10, 16, 17, 46 and 47 all map to 99, so they share the key LANG99. Update
		// writes in index order, so the last of them wins: for language 1, LANG99 ends up as
		// USA[47], "Total Score", and the other six strings are never stored under a key of their
		// own.
		UN_KEY_COMMONLANG[1]=99;
		UN_KEY_COMMONLANG[2]=2;
		UN_KEY_COMMONLANG[3]=3;
		UN_KEY_COMMONLANG[4]=4;
		UN_KEY_COMMONLANG[5]=5;
		UN_KEY_COMMONLANG[6]=6;
		UN_KEY_COMMONLANG[7]=7;
		UN_KEY_COMMONLANG[8]=99;
		UN_KEY_COMMONLANG[9]=9;
		UN_KEY_COMMONLANG[10]=99;
		UN_KEY_COMMONLANG[11]=11;
		UN_KEY_COMMONLANG[12]=12;
		UN_KEY_COMMONLANG[13]=13;
		UN_KEY_COMMONLANG[14]=14;
		UN_KEY_COMMONLANG[15]=15;
		UN_KEY_COMMONLANG[16]=99;
		UN_KEY_COMMONLANG[17]=99;
		UN_KEY_COMMONLANG[18]=18;
		UN_KEY_COMMONLANG[19]=19;
		UN_KEY_COMMONLANG[20]=20;
		UN_KEY_COMMONLANG[21]=21;
		UN_KEY_COMMONLANG[22]=22;
		UN_KEY_COMMONLANG[23]=23;
		UN_KEY_COMMONLANG[24]=24;

		UN_KEY_COMMONLANG[25]=25;
		UN_KEY_COMMONLANG[26]=26;
		UN_KEY_COMMONLANG[27]=27;
		UN_KEY_COMMONLANG[28]=28;
		UN_KEY_COMMONLANG[29]=29;
		UN_KEY_COMMONLANG[30]=30;
		UN_KEY_COMMONLANG[31]=31;
		UN_KEY_COMMONLANG[32]=32;

		UN_KEY_COMMONLANG[33]=33;
		UN_KEY_COMMONLANG[34]=34;
		UN_KEY_COMMONLANG[35]=35;
		UN_KEY_COMMONLANG[36]=36;
		UN_KEY_COMMONLANG[37]=37;
		UN_KEY_COMMONLANG[38]=38;
		UN_KEY_COMMONLANG[39]=39;
		UN_KEY_COMMONLANG[40]=40;
		UN_KEY_COMMONLANG[41]=41;
		UN_KEY_COMMONLANG[42]=42;
		UN_KEY_COMMONLANG[43]=43;
		UN_KEY_COMMONLANG[44]=44;
		UN_KEY_COMMONLANG[45]=45;
		UN_KEY_COMMONLANG[46]=99;
		UN_KEY_COMMONLANG[47]=99;
		UN_KEY_COMMONLANG[48]=48;
		UN_KEY_COMMONLANG[49]=49;
		UN_KEY_COMMONLANG[50]=50;
		UN_KEY_COMMONLANG[51]=51;
		UN_KEY_COMMONLANG[52]=52;
		UN_KEY_COMMONLANG[53]=53;
		UN_KEY_COMMONLANG[54]=54;
		UN_KEY_COMMONLANG[55]=55;
		UN_KEY_COMMONLANG[56]=56;
		UN_KEY_COMMONLANG[57]=57;



		///////////////////////

		USA[0] = "Play";
		// USA, Spanish and Portuguese are parallel tables: a given index must hold the same label
		// in each, because Update reads all three through the one UN_KEY_COMMONLANG map. Slots 0
		// to 57 are filled in each.
		USA[1]="Quit";
		USA[2]="Feedback";
		USA[3]="Options";
		USA[4]="Next Episode";

		USA[5]="Language";
		USA[6]="Cancel";
		USA[7]="Save";
		USA[8]="Reset";
		USA[9]="Sound";
		USA[10]="Display";
		USA[11]="Touch Sensitivity";
		USA[12]="Music Volume";
		USA[13]="SFX Volume";
		USA[14]="Voice Volume";
		USA[15]="Run in Background";
		USA[16]="Adjust Zoom Sensitivity";
		USA[17]="Analog Controller";
		USA[18]="Light";
		USA[19]="Brightness";
		USA[20]="Contrast";
		
		
		USA[21]="Select Language";
		USA[22]="Go Back";		
		USA[23]="Next Episode";
		USA[24]="Skip";		
		USA[25]="Casual";
		USA[26]="Medium";
		USA[27]="Challenging";
		USA[28]="Best Time";		
		USA[29]="Best Score";
		USA[30]="Clue Collected";
		USA[31]="Yes";
		USA[32]="No";		
		USA[33]="Min";
		USA[34]="Sec";
		USA[35]="Score";
		USA[36]="Time";
		USA[37]="Hint";
		USA[38]="Items Left";		
		USA[39]="Clue";
		USA[40]="Pause";
		USA[41]="Retry";
		USA[42]="Main Menu";
		USA[43]="Resume";
		USA[44]="Next Level";
		USA[45]="Diary Pages Collected\t";
		USA[46]="Total Time";
		USA[47]="Total Score";		
		USA[48]="Best Time";
		USA[49]="Best Score";
		USA[50]="Next";
		USA[51]="Collect all 8 Diary Pages in different scenes to unlock the next episode";
		USA[52]="Mystery Asylum – Chapter 5: Mystery Town coming soon\t";
		USA[53]="Are You Sure You Want To Exit";
		USA[54]="Play";
		USA[55]="Congratulations";



		USA[56]="Times Up";
		USA[57]="Previous Episode";
		//Spanish

		Spanish[0]="Jugar";
		Spanish[1]="Salir";
		Spanish[2]="Feedback";
		Spanish[3]="Opciones";
		Spanish[4]="Próximo Episodio";
		Spanish[5]="Idioma";
		Spanish[6]="Cancelar";
		Spanish[7]="Guardar";
		Spanish[8]="Reiniciar";
		Spanish[9]="Sonido";
		Spanish[10]="Video";
		Spanish[11]="Sensibilidad";
		Spanish[12]="Volumen Música";
		Spanish[13]="Volumen SFX";
		Spanish[14]="Volumen Voces";
		Spanish[15]="Correr en el Fondo";
		Spanish[16]="Ajustar Sensiblidad del Zoom";
		Spanish[17]="Control Análogo";
		Spanish[18]="Luz";
		Spanish[19]="Brillo";
		Spanish[20]="Contraste";
		
		
		Spanish[21]="Seleccionar Idioma";
		Spanish[22]="Volver";		
		Spanish[23]="Próximo Episodio";
		Spanish[24]="Saltar";		
		Spanish[25]="Casual";
		Spanish[26]="Medio";
		Spanish[27]="Desafiante";
		Spanish[28]="Mejor Tiempo";		
		Spanish[29]="Mejor Puntaje";
		Spanish[30]="páginas Recogido";
		Spanish[31]="Si";
		Spanish[32]="No";		
		Spanish[33]="Min";
		Spanish[34]="Sec";
		Spanish[35]="Puntaje";
		Spanish[36]="Tiempo";
		Spanish[37]="Indicio";
		Spanish[38]="Objetos Restantes";		
		Spanish[39]="páginas";
		Spanish[40]="Pausa";
		Spanish[41]="Volver a Intentar";
		Spanish[42]="Menu Principal";
		Spanish[43]="Reanudar";
		Spanish[44]="P'roximo Nivel";
		Spanish[45]="páginas Recogido";
		Spanish[46]="Tiempo Total";
		Spanish[47]="Puntaje Total";		
		Spanish[48]="Mejor Tiempo";
		Spanish[49]="Mejor Puntaje";
		Spanish[50]="P'roximo";
		Spanish[51]="Recoger los  carta escondidas  en las diferentes escenas para desbloquear el próximo episódio";
		Spanish[52]="Aventuras asilo – Capítulo 5: Próximamente cidade Misteriosas";
		Spanish[53]="Salida";
		Spanish[54]="Jugar";
		Spanish[55]="Enhorabuena";



		Spanish[56]="Se acabó el tiempo";
		Spanish[57]="Anterior Episodio";

		//portugal
		
		Portuguese[0]="Jogar";
		Portuguese[1]="Abandonar";
		Portuguese[2]="Comentarios";
		Portuguese[3]="Opções";
		Portuguese[4]="Próximo Episódio";
		Portuguese[5]="Línguas";
		Portuguese[6]="Cancelar";
		Portuguese[7]="Guardar";
		Portuguese[8]="Reinicializar";
		Portuguese[9]="Som";
		Portuguese[10]="Video";
		Portuguese[11]="Sensibilidade";
		Portuguese[12]="Volumen Música";
		Portuguese[13]="Volumen SFX";
		Portuguese[14]="Volumen Voces";
		Portuguese[15]="Executar em Segundo Plano";
		Portuguese[16]="Ajustar Sensiblidad del Zoom";
		Portuguese[17]="Control Análogo";
		Portuguese[18]="Exposição";
		Portuguese[19]="Brilho";
		Portuguese[20]="Contraste";
		
		
		Portuguese[21]="Escolha o Idioma";
		Portuguese[22]="Voltar";		
		Portuguese[23]="Próximo Episódio";
		Portuguese[24]="Saltar";		
		Portuguese[25]="Casual";
		Portuguese[26]="Medio";
		Portuguese[27]="Desafiante";
		Portuguese[28]="Melhor Tempo";		
		Portuguese[29]="Melhor Pontuação";
		Portuguese[30]="páginas Colectado";
		Portuguese[31]="Sim";
		Portuguese[32]="Ñao";		
		Portuguese[33]="Min";
		Portuguese[34]="Sec";
		Portuguese[35]="Pontuação";
		Portuguese[36]="Tempo";
		Portuguese[37]="Sugestão";
		Portuguese[38]="Restantes";		
		Portuguese[39]="páginas";
		Portuguese[40]="Pausa";
		Portuguese[41]="Tentar Novamente";
		Portuguese[42]="Menu Principal";
		Portuguese[43]="Reanudar";
		Portuguese[44]="Próximo Nível";
		Portuguese[45]="páginas Recolectado";
		Portuguese[46]="Tempo Total";
		Portuguese[47]="Pontuação Total";		
		Portuguese[48]="Melhor Tiempo";
		Portuguese[49]="Melhor Pontuação";
		Portuguese[50]="Próximo";
		Portuguese[51]="Colete todos os 8 carta escondidas em cenas diferentes para desbloquear o próximo episódio";
		Portuguese[52]="Aventuras asilo – Capítulo 5: Próximamente cidade Misteriosas";
		Portuguese[53]="Saída";
		Portuguese[54]="Jogar";
		Portuguese[55]="Parabéns";


		Portuguese[56]="Tiempo Esgotado";
		Portuguese[57]="Anterior Episódio";

		
		// DialogBox
		///////////////////////////////////////////////

		UN_KEY[0]=0;
		// Only slots 0 to 31 of the dialog tables are filled. UN_KEY, SceenKey, Character and
		// USA_Dialogs must stay aligned by index, because a slot's key is built from the first two
		// and its values come from the last two.
		UN_KEY[1]=1;		
		UN_KEY[2]=0;
		UN_KEY[3]=1;		
		UN_KEY[4]=0;
		UN_KEY[5]=1;		
		UN_KEY[6]=0;
		UN_KEY[7]=1;		
		UN_KEY[8]=0;
		UN_KEY[9]=1;		
		UN_KEY[10]=0;
		UN_KEY[11]=1;
		UN_KEY[12]=0;
		UN_KEY[13]=1;		
		UN_KEY[14]=0;
		UN_KEY[15]=1;		
		UN_KEY[16]=0;
		UN_KEY[17]=1;		
		UN_KEY[18]=0;
		UN_KEY[19]=1;		
		UN_KEY[20]=0;
		UN_KEY[21]=1;
		UN_KEY[22]=0;
		UN_KEY[23]=1;		
		UN_KEY[24]=0;
		UN_KEY[25]=1;		
		UN_KEY[26]=0;
		UN_KEY[27]=1;		
		UN_KEY[28]=0;
		UN_KEY[29]=1;		
		UN_KEY[30]=0;
		UN_KEY[31]=1;		

		
		

		Character[0]=1;
		Character[1]=2;		
		Character[2]=1;
		Character[3]=2;		
		Character[4]=1;
		Character[5]=2;		
		Character[6]=1;
		Character[7]=2;		
		Character[8]=1;
		Character[9]=2;		
		Character[10]=1;
		Character[11]=2;
		Character[12]=1;
		Character[13]=2;		
		Character[14]=1;
		Character[15]=2;		
		Character[16]=1;
		Character[17]=2;		
		Character[18]=1;
		Character[19]=2;		
		Character[20]=1;
		Character[21]=2;
		Character[22]=1;
		Character[23]=2;		
		Character[24]=1;
		Character[25]=2;		
		Character[26]=1;
		Character[27]=3;		
		Character[28]=1;
		Character[29]=2;		
		Character[30]=1;
		Character[31]=4;		

		// Slots come in pairs in the screen order 1, 11, 2, 12 and so on up to 8, 18, so each
		// screen key from 1 to 8 and 11 to 18 owns exactly two slots, one with UN_KEY 0 and one
		// with UN_KEY 1.
		SceenKey[0]=1;   	
		SceenKey[1]=1;
		SceenKey[2]=11;   	
		SceenKey[3]=11;
		SceenKey[4]=2;   	
		SceenKey[5]=2;
		SceenKey[6]=12;   	
		SceenKey[7]=12;
		SceenKey[8]=3;   	
		SceenKey[9]=3;
		SceenKey[10]=13;   	
		SceenKey[11]=13;
		SceenKey[12]=4;   	
		SceenKey[13]=4;
		SceenKey[14]=14;   	
		SceenKey[15]=14;
		SceenKey[16]=5;   	
		SceenKey[17]=5;
		SceenKey[18]=15;   	
		SceenKey[19]=15;
		SceenKey[20]=6;   	
		SceenKey[21]=6;
		SceenKey[22]=16;   	
		SceenKey[23]=16;
		SceenKey[24]=7;   	
		SceenKey[25]=7;
		SceenKey[26]=17;   	
		SceenKey[27]=17;
		SceenKey[28]=8;   	
		SceenKey[29]=8;
		SceenKey[30]=18;   	
		SceenKey[31]=18;
		

		///////////// Assigning Level1 Dialog Sequence //////////////////////
		             
		USA_Dialogs[0]="This killer is actually getting on my nerves...       \t";
		// Update stores slot 2, for example, as 11DialogGet0 with 11CharGet0 set to 1, and slot 31
		// as 18DialogGet1 with 18CharGet1 set to 4.
		USA_Dialogs[1]="You need to shake this feeling off you and focus on what you do. Otherwise it will make your judgement cloudy.         ";
		USA_Dialogs[2]="The victim is strangled to death. There are traces of struggle and the killer left the gloves behind.       \t";
		USA_Dialogs[3]="I am sending the gloves for the forensic test.      \t";
		USA_Dialogs[4]="It's really rare to see a killer use this method of killing. The marks and the force exerted on the neck are powerful, it's probably a man.     \t";
		USA_Dialogs[5]="That's quite some observation you got there, Detective.       ";
		USA_Dialogs[6]="Another thing that's bothering me is this picture that I found of a person talking to another. The picture is taken from a CCTV camera, so more likely, the victim was spying on one of them.       \t";
		USA_Dialogs[7]="I know exactly what to do. I'm on it.           ";
		
		
		USA_Dialogs[8]="What's the status Miss Amelie? Did you do what you needed to? I really hope you did.    ";
		USA_Dialogs[9]="It's Mr. Stuart Harmon, Ms. Cooper's boss.. and the guy he's meeting secretively is the rival company's manager... That rings a bell...  \t";
		USA_Dialogs[10]="No wonder why I am reading all these texts sent to Mr. Stuart from Ms. Cooper.       ";
		USA_Dialogs[11]="What are those messages about?         \t";
		USA_Dialogs[12]="Miss Cooper claims that she has the evidence of Stuart's involvement in transferring confidential files to the rival company. She could stay quiet, but in return, she demanded quite a lot.         \t";
		USA_Dialogs[13]="I have a feeling it didn't turn out so well.      \t";
		

		
		USA_Dialogs[14]="I think these marks on table could solve our problem. I think these fingerprints are Stuart's and he met Ms. Cooper here.   \t";
		USA_Dialogs[15]="I think all this points directly at Mr. Stuart as our prime suspect. I'll still confirm these fingerprints from forensics.   \t";
		USA_Dialogs[16]="I hope you already got your answer. I am quite sure those were Stuart's finger prints and he tried to talk it out with Ms. Cooper.    \t  ";
		USA_Dialogs[17]="Yeah, that was clever but even I could have guessed that.   \t";
		USA_Dialogs[18]="Okay, I was not completely right. Stuart did talk to her but he agreed to her demands. This blank cheque is the clear proof of that. I can see Stuart's signature quite clear.      \t";
		USA_Dialogs[19]="Woah! A blank cheque. Isn't it too much?       ";
		USA_Dialogs[20]="Well, when you are in a pharmaceutical firm and you have big dreams, this price is not so much. Greed kills. Always remember that.     ";
		USA_Dialogs[21]="That's the story of most murders out there.    \t";
		USA_Dialogs[22]="Why does she have the VIP visiting card  of rival company's manager?... Unless...     \t";
		USA_Dialogs[23]="Unless what?    \t";
		USA_Dialogs[24]="Unless she demanded a job in the rival company... Well, she knew her current company was going to dissolve soon enough.     \t";
		USA_Dialogs[25]="Yes.. that's quite clever actually. I am impressed.    \t";
		USA_Dialogs[26]="Stuart Harmon, you are under arrest for the murder of Perry Cooper. We also found your DNA from the skin fragments on the plastic gloves.    \t";
		USA_Dialogs[27]="I didn't kill her. I gave her a new opportunity and a new life. I DIDN'T DO IT!!!     \t";
		USA_Dialogs[28]="It's as if he plants these just to mock us! Urgh!      ";
		USA_Dialogs[29]="Don't lose your cool, Detective.. that's precisely his intention. \t  ";
		USA_Dialogs[30]="Why are you doing this... WHY??   ";
		USA_Dialogs[31]="Patience, Detective. In due time, you'll get to know everything...  ";
		
		
		///////////////////////////////////////

		PlayerPrefs.SetInt("GetTotalDialog1",2);
		// Records two dialog lines for each screen key, which matches the two slots every such
		// screen owns in SceenKey. These values are written again on every Start, so anything
		// saved under these keys elsewhere is reset here.
		PlayerPrefs.SetInt("GetTotalDialog2",2);
		PlayerPrefs.SetInt("GetTotalDialog3",2);
		PlayerPrefs.SetInt("GetTotalDialog4",2);
		PlayerPrefs.SetInt("GetTotalDialog5",2);
		PlayerPrefs.SetInt("GetTotalDialog6",2);
		PlayerPrefs.SetInt("GetTotalDialog7",2);
		PlayerPrefs.SetInt("GetTotalDialog8",2);
		
		

		PlayerPrefs.SetInt("GetTotalDialog11",2);
		PlayerPrefs.SetInt("GetTotalDialog12",2);
		PlayerPrefs.SetInt("GetTotalDialog13",2);
		PlayerPrefs.SetInt("GetTotalDialog14",2);
		PlayerPrefs.SetInt("GetTotalDialog15",2);
		PlayerPrefs.SetInt("GetTotalDialog16",2);
		PlayerPrefs.SetInt("GetTotalDialog17",2);
		PlayerPrefs.SetInt("GetTotalDialog18",2);




		// Load Previous Language
		if(PlayerPrefs.GetInt("GLC")== 0)
		{
			// GLC is 0 when no language has been committed yet, because GetInt returns 0 for a
			// missing key and only Update sets it to 1. A first run therefore starts with language
			// 1, the USA tables.
			AppCount.LanguageSelected=1;
			PlayerPrefs.SetInt("SelectedLanuuage",1);
			
		}
		else
		{
			// A committed GLC with no stored selection also falls back to 1, so LanguageSelected
			// is never 0 once Start finishes.
			if (PlayerPrefs.GetInt("SelectedLanuuage") == 0)
			{
				AppCount.LanguageSelected=1;
				PlayerPrefs.SetInt("SelectedLanuuage",1);
			}
			else
			{
				AppCount.LanguageSelected=PlayerPrefs.GetInt("SelectedLanuuage");
				
			}
		}
		// Raising the flag makes the first Update commit the chosen language; Start runs before
		// the first Update, so the tables are already full by then.
		AppCount.LanguageChanged=true;
	}
	
	// Update is called once per frame
	void  Update () {
		// Any script that sets AppCount.LanguageSelected and LanguageChanged causes a full rewrite
		// on the next frame. A value other than 1, 2 or 3 matches no case, so no strings are
		// written, but that value is still saved below and the flag is cleared.
		if (AppCount.LanguageChanged) {
			switch (AppCount.LanguageSelected) 
			{
			case 1:
				// Runs over the whole array, not just the 58 filled slots; any slot past 57 keeps
				// its default 0 and so also addresses LANG0, after slot 0 has written it.
				for(int i=0;i<UN_KEY_COMMONLANG.Length;i++)
					{			
						PlayerPrefs.SetString ("LANG"+UN_KEY_COMMONLANG [i].ToString (), USA [i]);
						UpdateLanguageComplete[i]=true;
					}
				// Loops over all IndexSize slots. Those from 32 upward keep 0 in both SceenKey and
				// UN_KEY, so they all address 0DialogGet0 and 0CharGet0.
				for(int i=0;i<UN_KEY.Length;i++)
					{
						PlayerPrefs.SetString(""+SceenKey[i]+"DialogGet"+UN_KEY[i],USA_Dialogs[i]);
						PlayerPrefs.SetInt(""+SceenKey[i]+"CharGet"+UN_KEY[i],Character[i]);
						// Logs the two keys written for each slot every time language 1 is
						// committed.
						print("Key = "+SceenKey[i]+"DialogGet"+UN_KEY[i]);
						print("Char = "+SceenKey[i]+"CharGet"+UN_KEY[i]+" <> "+"Rate = "+Character[i]);
					}
				break;
				
			case 2:
				for(int i=0;i<UN_KEY_COMMONLANG.Length;i++)
					{		
						PlayerPrefs.SetString ("LANG"+UN_KEY_COMMONLANG [i].ToString (), Spanish[i]);
						UpdateLanguageComplete[i]=true;
					}
				for(int i=0;i<UN_KEY.Length;i++)
					{
						// Languages 2 and 3 use a different key scheme, Dialogterm or Dialog
						// followed only by UN_KEY, with no screen number. Slots that share a
						// UN_KEY value overwrite one another, so after the loop each key holds the
						// last slot with that value.
						PlayerPrefs.SetString("Dialogterm"+UN_KEY[i],CH_TEM[i].ToString());
						PlayerPrefs.SetString("Dialog"+UN_KEY[i],Spanish_Dialogs[i]);
					}
				break;
				
			case 3:
				for(int i=0;i<UN_KEY_COMMONLANG.Length;i++)
					{		
						PlayerPrefs.SetString ("LANG"+UN_KEY_COMMONLANG [i].ToString (), Portuguese[i]);
						UpdateLanguageComplete[i]=true;
					}
				for(int i=0;i<UN_KEY.Length;i++)
					{
						PlayerPrefs.SetString("Dialogterm"+UN_KEY[i],CH_TEM[i].ToString());
						PlayerPrefs.SetString("Dialog"+UN_KEY[i],Portuguese_Dialogs[i]);
					}
				break;
				
			}
			
			
			// Saves the selection and sets GLC so the next Start restores this language instead of
			// falling back to 1.
			PlayerPrefs.SetInt("SelectedLanuuage",AppCount.LanguageSelected);
			PlayerPrefs.SetInt("GLC",1);
			// Clearing the flag limits the PlayerPrefs writes to the frame after each change.
			AppCount.LanguageChanged=false;
		}
	
	}
}
