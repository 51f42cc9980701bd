/*
 * Keeps the binding list passed at construction plus a time index, which defaults to 0 until set.
 */
namespace libBELLENIXCore8.DTO.Files
{
    public class DataBinding
    {
        public DataBinding(IEnumerable<string> BindingList)
        {
            CompleteBinding = BindingList;
        }

        public IEnumerable<string> CompleteBinding { get; set; }
        public int TimeIndex { get; set; }
    }
}
