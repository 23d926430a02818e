/*
 * Admits only documents whose context number equals the stored filter context.
 */
namespace SampleFilter {
    public class Sample : MelraLin.ISearchFilter {
        /// <summary>
        /// Starts at zero, so before any set only context-zero documents pass.
        /// </summary>
        int filterContext;
        public void SetFilterContext(int filterContext) => this.filterContext = filterContext;
        public bool AllowDocument(int documentContext) => documentContext == filterContext;
    }
}
