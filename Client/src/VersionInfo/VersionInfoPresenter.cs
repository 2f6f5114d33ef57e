/*
 * Collects version-note HTML files from the VersionInfo folder under the application start
 * directory. It keeps files marked for everyone, plus those whose audience marker matches an
 * action the current user holds. The list is sorted by the version number embedded in each name
 * and passed to the view, starting at the last entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALBERIX.DrugBenefit.Entities;

using GALBERIX.DrugBenefit.ClientProxy;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

namespace Client.VersionInfo
{
	/// <summary>
	/// Презентер журнала заведение информации о версиях программы
	/// </summary>
	internal class VersionInfoPresenter : Presenter<IVersionInfoView>
	{
		/// <summary>
		/// Get view caption
		/// </summary>
		protected override string GetCaption()
		{
			return "Информация о версиях";
		}

		protected override void OnViewSet()
		{
			base.OnViewSet();

			List<string> htmlFilesPath = new List<string>();
			String[] path = System.IO.Directory.GetFiles(Path.Combine(Application.StartupPath, "VersionInfo"), "*.htm", SearchOption.TopDirectoryOnly);
			foreach (string file in path)
			{
				if (File.Exists(file))
				{
					// Each marker test runs on its own, so a name containing two markers that both
					// apply to the user is added twice.
					if (file.Contains(".all."))
						htmlFilesPath.Add(file);

					if (User.Instance.Actions.Contains(ActionCode.WriteOutPrescription) && file.Contains(".hcu."))
						htmlFilesPath.Add(file);

					if (User.Instance.Actions.Contains(ActionCode.ReleasePrescription) && file.Contains(".pharmacy."))
						htmlFilesPath.Add(file);

					if (User.Instance.Actions.Contains(ActionCode.EditInvoiceCW) && file.Contains(".warehouse."))
						htmlFilesPath.Add(file);

					if (User.Instance.Actions.Contains(ActionCode.EditUser) && file.Contains(".admin."))
						htmlFilesPath.Add(file);
				}

			}

			htmlFilesPath.Sort(new Comparison<string>(this.CompareFileNames));

			// After the ascending sort the last index holds the newest version; with no files the
			// start index is -1.
			TypedView.Start = htmlFilesPath.Count - 1;
			TypedView.Files = htmlFilesPath;
		}

		private int CompareFileNames(String s1, String s2)
		{
			// Names like "v1.2.10.3.all." are compared numerically part by part, so 1.2.10 sorts
			// after 1.2.9. Names that lack the pattern fall back to plain string comparison.
			Regex reg = new Regex(@"v(?<n0>[0-9]+)\.(?<n1>[0-9]+)\.(?<n2>[0-9]+)\.(?<n3>[0-9]+)\.(?<name>[\p{Ll}\p{Lu}]+)\.");
			Match m1 = reg.Match(s1);
			Match m2 = reg.Match(s2);
			if (!m1.Success || !m2.Success)
				return s1.CompareTo(s2);

			try
			{
				for (int i = 0; i < 4; i++)
				{
					int version1 = Int32.Parse(m1.Groups["n" + i.ToString()].Value);
					int version2 = Int32.Parse(m2.Groups["n" + i.ToString()].Value);
					if (version1 > version2)
						return 1;
					else if (version1 < version2)
						return -1;
				}
			}
			catch
			{
				// Int32.Parse throws on a digit run too large for an int, and the comparison then
				// falls back to string order.
				return s1.CompareTo(s2);
			}

			// When all four version parts are equal, the letters after the version decide the
			// order.
			return m1.Groups["name"].Value.CompareTo(m2.Groups["name"].Value);
		}
	}
}
