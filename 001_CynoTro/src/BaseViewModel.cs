using CynoTro.DataBase;
using CynoTro.Share;

namespace CynoTro
{
    /// <summary>
    /// Base of the view models: a title, a busy flag that stops a load from overlapping another, and the
    /// stores. DataStore is the store App.Initialize registered; LocalDataStore holds the built-in data.
    /// </summary>
    public class BaseViewModel
    {
        public string Title { get; set; }
        public bool IsBusy { get; set; }
        public IDataStore<Item> DataStore => ServiceLocator.Instance.Get<IDataStore<Item>>();
        public MockDataStore LocalDataStore { get; } = new MockDataStore();
    }
}
