using System;
using System.Resources;
using System.Threading;
using System.Globalization;

namespace synoRix
{
	//Multi language support using Singleton Pattern

	public class Languages
	{

		/// <summary>
		/// Created lazily by the Instance getter and shared by every caller that goes through it.
		/// </summary>
		private static Languages instance = null;
		public int LanguageIndex;
		/// <summary>
		/// Ten slots whose order matches the LanguageIndex values assigned in SetLanguage.
		/// </summary>
		public string[] CountryStrings = new string[10];
		private static object syncRoot = new Object();
		public static Languages Instance
		{
			get
			{
				// The outer null check skips the lock once the object exists, and the inner check
				// under syncRoot lets only one of two racing threads construct it.
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null)
							instance = new Languages();
					}
				}

				return instance;
			}
		}

		public Languages()
		{
		}
		public void SetLanguage(string country)
		{
			// The cultures are set before the lookups below, so each GetString call returns the
			// language names localized into the newly chosen UI language.
			Thread.CurrentThread.CurrentCulture = new CultureInfo(country);
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(country);
			// Also the default, for code that runs on behalf of the serial and timer threads.
			CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentUICulture;
			ResourceManager res = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);

			CountryStrings[0] = res.GetString("MAIN_LL_English");
			CountryStrings[1] = res.GetString("MAIN_LL_French");
			CountryStrings[2] = res.GetString("MAIN_LL_German");
			CountryStrings[3] = res.GetString("MAIN_LL_Spanish");
			CountryStrings[4] = res.GetString("MAIN_LL_Portuguese");
			CountryStrings[5] = res.GetString("MAIN_LL_Italian");
			CountryStrings[6] = res.GetString("MAIN_LL_Turkish");
			CountryStrings[7] = res.GetString("MAIN_LL_Russian");
			CountryStrings[8] = res.GetString("MAIN_LL_Dutch");
			CountryStrings[9] = res.GetString("MAIN_LL_Swedish");
			
			GlobalClass.Language = country;
			// For example, "de-DE" gives index 2, which points at the German entry in
			// CountryStrings. A culture name not listed here leaves LanguageIndex at its previous
			// value.
			switch (country)
			{
				case "en-US":
					LanguageIndex = 0;
					break;
				case "fr-FR":
					LanguageIndex = 1;
					break;
				case "de-DE":
					LanguageIndex = 2;
					break;
				case "es-ES":
					LanguageIndex = 3;
					break;
				case "pt-PT":
					LanguageIndex = 4;
					break;
				case "it-IT":
					LanguageIndex = 5;
					break;
				case "tr-TR":
					LanguageIndex = 6;
					break;
				case "ru-RU":
					LanguageIndex = 7;
					break;
				case "nl-NL":
					LanguageIndex = 8;
					break;
				case "sv-SE":
					LanguageIndex = 9;
					break;
			}
		}
	}
}
