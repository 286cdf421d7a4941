namespace FennoVex.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Gives a value computed from the input passed in.
    /// </summary>
    public interface IValueProvider<TIn, TOut>
    {
        TOut Provide(TIn input);
    }
}
