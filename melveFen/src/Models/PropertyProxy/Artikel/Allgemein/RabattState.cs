/*
 * Holds the user's choice whether discounts are considered, defaulting to true and persisted
 * through the settings serialization engine under the "ArtikelRabatt" settings key.
 */
using System.ComponentModel;
using CYLATRO.Framework.Core.Tools.Serialization.Settings;
using melveFen.Classes.Serialization.Settings;

namespace melveFen.Models.PropertyProxy.Artikel.Allgemein;

[HasSettings("ArtikelRabatt")]
public class RabattState : INotifyPropertyChanged
{
	[IsSetting("RabattBerücksichtigen")]
	private bool rabattBerücksichtigen;

	public RabattState()
	{
		rabattBerücksichtigen = true;
		LoadUserSettings();
	}

	/// <summary>
	/// Passing false keeps the default true without reading stored settings.
	/// </summary>
	public RabattState(bool loadUserSettings)
	{
		rabattBerücksichtigen = true;
		if (loadUserSettings)
		{
			LoadUserSettings();
		}
	}

	public bool RabattBerücksichtigen
	{
		get => rabattBerücksichtigen;
		set
		{
			// Equal values return early, so PropertyChanged fires only on an actual change.
			if (value.Equals(rabattBerücksichtigen))
			{
				return;
			}

			rabattBerücksichtigen = value;
			OnPropertyChanged("RabattBerücksichtigen");
		}
	}

	public event PropertyChangedEventHandler PropertyChanged;

	/// <summary>
	/// Stored settings change only when this is called.
	/// </summary>
	public void SaveUserSettings()
	{
		SettingsSerializationEngine.Instance.Serialize(this);
	}

	private void LoadUserSettings()
	{
		SettingsSerializationEngine.Instance.Deserialize(this);
	}

	protected virtual void OnPropertyChanged(string propertyName)
	{
		PropertyChangedEventHandler propertyChanged = PropertyChanged;
		propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
