using libBELLENIXCore8.DTO;
using libBELLENIXCore8.DTO.Notebooks;
using libBELLENIXCore8.DTO.Tests;

namespace libBELLENIXCore8.Builder
{
    /// <summary>
    /// Hides the base Notebook, _Built and Build. The base Notebook is set to this MTP notebook, so
    /// the base-class extensions act on the notebook that this Build returns.
    /// </summary>
    public class MTPNotebookBuilder : NotebookBuilder<MTPTestInformations>
    {
        public MTPNotebook Notebook { get; private set; } = new MTPNotebook();

        private bool _Built;

        public MTPNotebookBuilder()
        {
            _Built = false;
            base.Notebook = Notebook;
        }

        /// <summary>
        /// Wraps the given generic notebook in an MTPNotebook.
        /// </summary>
        public MTPNotebookBuilder(Notebook<MTPTestInformations> notebook)
        {
            _Built = false;
            Notebook = new MTPNotebook(notebook);
            base.Notebook = Notebook;
        }

        /// <summary>
        /// 'new' hides the base Build; a call through a base reference returns the base notebook
        /// instead.
        /// </summary>
        public new MTPNotebook Build()
        {
            if (_Built)
                throw new InvalidOperationException("Notebook already built");

            _Built = true;

            return Notebook;
        }
    }
}

namespace libBELLENIXCore8.Builder
{
    public static class CountingNotebookBuilderExtensions
    {
        /// <summary>
        /// Sets the cabinet on the MTP notebook that this builder's Build returns.
        /// </summary>
        public static MTPNotebookBuilder WithCountingCabinet(this MTPNotebookBuilder countingNotebook, DTO.Counting.CountingCabinet countingCabinet)
        {
            countingNotebook.Notebook.Cabinet = countingCabinet;
            return countingNotebook;
        }
    }
}
