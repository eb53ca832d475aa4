using System;
using System.Collections.Generic;

namespace EvnoRex.Cds
{
	/// <summary>
	/// The interface to discover and manage templates and categories for user interfaces
	/// </summary>
	public interface TemplateManager
	{
		/// <summary>
		/// Return a list of the distinct values of a particular category
		/// </summary>
		/// <param name="category">The category to list</param>
		/// <param name="categoryValues">The filters to apply from other categories</param>
		List<string> GetCategoryValues(string category, List<KeyValuePair<string, string>> categoryValues);

		/// <summary>
		/// Category names that GetCategoryValues and ListTemplates accept as keys in their filter
		/// pairs.
		/// </summary>
		List<string> GetCategories();
		/// <summary>
		/// Filters are name/value pairs, so one category may appear more than once; the work item
		/// and user narrow the result.
		/// </summary>
		TemplateIterator ListTemplates(List<KeyValuePair<string, string>> categoryValues, WorkItem workItem, User user);
		/// <summary>
		/// Passed by reference, so the loaded template may replace the caller's instance.
		/// </summary>
		void LoadTemplate(ref Template template);
		void SaveTemplate(Template template);
		void DeleteTemplate(Template template);
		/// <summary>
		/// Raised when the set of templates changes, so listings should be fetched again.
		/// </summary>
		event EventHandler TemplatesChangedEvent;
	}
}
