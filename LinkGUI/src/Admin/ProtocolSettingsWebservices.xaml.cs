/*
 * Settings panel for a web-service adapter, together with the validation rule for its username.
 * The constructor binds the adapter as DataContext and hands the same object to the rule declared
 * in XAML, so the rule can leave out the adapter's own username when it looks for duplicates among
 * all stored integrations.
 */
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkGUI.Core;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Samhandling.Link.LinkGUI.Admin.Properties;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
	public partial class ProtocolSettingsWebservices
	{

		public ProtocolSettingsWebservices(ULadapterExternalClient setting)
		{
			InitializeComponent();

			this.Width = double.NaN;
			this.Height = double.NaN;
			this.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
			this.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;

			this.DataContext = setting;

			// The rule must be declared in the XAML under exactly this name; otherwise FindName
			// gives null here.
			var rule = this.FindName("uniqueWebserviceNameRule") as UniqueWebserviceNameRule;
			rule.Setting = setting;
		}
	}

	public class UniqueWebserviceNameRule : ValidationRule
	{
		private ULadapterExternalClient _setting;

		public ULadapterExternalClient Setting
		{
			get { return _setting; }
			set { _setting = value; }
		}

		public override ValidationResult Validate(object value, System.Globalization.CultureInfo cultureInfo)
		{

			if (value != null)
			{
				// get all exising webservice settings
				var integrations = ULDataSources.WebService.getIntegrations();

				// add all exising usernames execpt check setting username
				IList<string> usernames = new List<string>();
				foreach (var item in integrations)
				{
					// The in and out sides of each integration are checked separately, and a side
					// counts only if it uses web services; names equal to the edited setting's
					// username are skipped so it never clashes with itself. Example: stored names
					// a and b with own name b give the list [a].
					if (item.InSetting.ProtocolType == enumProtocolType.WebServices && _setting.Username != item.InSetting.AdapterExternalClient.Username)
					{
						usernames.Add(item.InSetting.AdapterExternalClient.Username);
					}
					if (item.OutSetting.ProtocolType == enumProtocolType.WebServices && _setting.Username != item.OutSetting.AdapterExternalClient.Username)
					{
						usernames.Add(item.OutSetting.AdapterExternalClient.Username);
					}
				}

				var result = new ValidationResult(usernames.Contains(value as string) == false, Resources.ProtocolSettingsWebservices_EnterUniqueUserName);
				var text = value as string;
				// Uniqueness is checked first; only when it passes are the empty-text and
				// 255-character limits checked, and the first of those errors replaces the result.
				if (result.IsValid)
				{
					var error = ValidationHelper.StringNullOrEmpty(text) ?? ValidationHelper.StringMaxLength(text, 255);
					if (error != null)
					{
						result = new ValidationResult(false, error);
					}
				}
				return result;
			}

			// always invalid is the text is empty
			return new ValidationResult(false, ValidationHelper.StringNullOrEmpty(value as string));
		}
	}
}
