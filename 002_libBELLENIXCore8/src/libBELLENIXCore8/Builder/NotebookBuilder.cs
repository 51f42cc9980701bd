/*
 * Fluent builder for a generic Notebook. Each extension method changes the builder's single
 * Notebook instance and returns the same builder for chaining, and Build hands that instance out
 * once.
 */
using libBELLENIXCore8.DTO;
using libBELLENIXCore8.DTO.Notebooks;
using libBELLENIXCore8.DTO.Tests;
using libBELLENIXCore8.Interfaces;

using System;

namespace libBELLENIXCore8.Builder
{
    public class NotebookBuilder<TestInformations> where TestInformations : ITestInformations
    {
        private bool _Built;
        public Notebook<TestInformations> Notebook { get; protected set; } = new Notebook<TestInformations>();

        public NotebookBuilder()
        {
            _Built = false;
        }

        /// <summary>
        /// Returns the same instance the extensions changed, not a copy. A second call throws
        /// InvalidOperationException because _Built stays true.
        /// </summary>
        public Notebook<TestInformations> Build()
        {
            if (_Built)
                throw new InvalidOperationException("Notebook already created");

            _Built = true;


            return Notebook;
        }
    }

    public static class NotebookBuilderExtensions
    {
        public static NotebookBuilder<TestInformations> WithBase<TestInformations>(this NotebookBuilder<TestInformations> notebook, NotebookVersion notebookBase) where TestInformations : ITestInformations
        {
            notebook.Notebook.Version = notebookBase;
            return notebook;
        }

        public static NotebookBuilder<TestInformations> WithFluid<TestInformations>(this NotebookBuilder<TestInformations> notebook, Fluid fluid) where TestInformations : ITestInformations
        {
            // Fluid goes onto whatever TestInformation the notebook holds right now. A later
            // WithTestInformation call replaces that object and drops this Fluid, so call
            // WithTestInformation first.
            TestInformations tInfo = notebook.Notebook.TestInformation;
            tInfo.Fluid = fluid;
            return notebook;
        }

        public static NotebookBuilder<TestInformations> WithTestInformation<TestInformations>(this NotebookBuilder<TestInformations> notebook, TestInformations testInformation) where TestInformations : ITestInformations
        {
            notebook.Notebook.TestInformation = testInformation;
            return notebook;
        }
    }
}
