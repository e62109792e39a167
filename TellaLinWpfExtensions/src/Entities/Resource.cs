namespace TellaLin.Wpf.Extensions.Entities
{
    /// <summary>A value with the text that shows it in a list (a combo box shows the text).</summary>
    public class Resource<T>
    {
        public Resource(string text, T value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; private set; }

        public T Value { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
