namespace melveFen.Forms.KonfigurationsGruppen.Services;

/// <summary>
/// Abstraction for Konfigitem data access operations.
/// </summary>
internal interface IKonfigitemDataService
{
	/// <summary>
	/// Loads a Konfigitem from the database by ID.
	/// </summary>
	void LoadKonfigitem ( int kKonfigitem );

	/// <summary>
	/// Saves the current Konfigitem to the database.
	/// </summary>
	/// <returns>The ID of the saved Konfigitem.</returns>
	int SaveKonfigitem ( bool isUpdate );

	/// <summary>
	/// Sets a boolean property on the Konfigitem and marks it as modified.
	/// </summary>
	void SetBooleanValue ( string columnName, bool value );

	/// <summary>
	/// Sets an integer property on the Konfigitem and marks it as modified.
	/// </summary>
	void SetIntegerValue ( string columnName, int value );

	/// <summary>
	/// Sets a double property on the Konfigitem and marks it as modified.
	/// </summary>
	void SetDoubleValue ( string columnName, double value );

	/// <summary>
	/// Gets an integer property from the loaded Konfigitem.
	/// </summary>
	int GetIntegerValue ( string columnName );

	/// <summary>
	/// Gets a double property from the loaded Konfigitem.
	/// </summary>
	double GetDoubleValue ( string columnName );

	/// <summary>
	/// Gets a boolean property from the loaded Konfigitem.
	/// </summary>
	bool GetBooleanValue ( string columnName );
}
