namespace FennoVex.Utilities.Regression
{
  /// <summary>
  /// Types of classes that can be computed as regression. For exact information about
  /// equation see properties of particular classes.
  /// </summary>
  public enum RegressionType
  {
    /// <summary>
    /// Linear regression.
    /// </summary>
    Linear,

    /// <summary>
    /// Logarithmic regression.
    /// </summary>
    Logarithmic,

    /// <summary>
    /// Power regression.
    /// </summary>
    Power
  }
}
