namespace PrilaVia.Data
{
    /// <summary>An object that makes new instances of its own kind for the mapper.</summary>
    public interface ICreateObject
    {
        IValueObject CreateNewObject();
    }
}
