namespace WindowsFirewallControl.Data
{
/// <summary>
/// Provides the model of a stored property value.
/// </summary>
internal class StoreData
{
	/// <summary>
	/// Initializes a new instance of the <see cref="StoreData"/> class.
	/// </summary>
	/// <param name="packageName">The name of the package.</param>
	/// <param name="propertyName">Name of the property.</param>
	internal StoreData(string packageName, string propertyName)
	{
		// Arguments are stored as given without null checks, and Value is not set here, so it
		// stays null until assigned.
		this.PackageName = packageName;
		// Package and property name together identify the setting; both remain settable
		// afterwards.
		this.PropertyName = propertyName;
	}

	/// <summary>
	/// Gets or sets the name of the package.
	/// </summary>
	public string PackageName { get; set; }

	/// <summary>
	/// Gets or sets the name of the property.
	/// </summary>
	public string PropertyName { get; set; }

	/// <summary>
	/// Gets or sets the value of the property.
	/// </summary>
	public string Value { get; set; }
}
}
