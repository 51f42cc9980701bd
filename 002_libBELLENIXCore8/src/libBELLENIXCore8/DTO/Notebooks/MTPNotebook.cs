using libBELLENIXCore8.Common;
using libBELLENIXCore8.DTO.Tests;
using Newtonsoft.Json;

namespace libBELLENIXCore8.DTO.Notebooks
{
    /// <summary>
    /// Represents a notebook of a MTP test.
    /// </summary>
    public class MTPNotebook : CountingNotebook<MTPTestInformations>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MTPNotebook"/> class.
        /// </summary>
        public MTPNotebook() : base() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="MTPNotebook"/> class with the specified notebook.
        /// </summary>
        /// <param name="notebook">The notebook to initialize the instance with.</param>
        public MTPNotebook(Notebook<MTPTestInformations> notebook) : base(notebook) { }
        
    }
}
