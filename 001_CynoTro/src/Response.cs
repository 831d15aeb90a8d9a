namespace CynoTro
{
    /// <summary>
    /// Wrapper some endpoints answer with: data holds the payload as JSON text.
    /// </summary>
    public class Response
    {
        public string data { get; set; }
    }
}
