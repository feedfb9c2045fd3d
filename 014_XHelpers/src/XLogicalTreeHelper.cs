using System.Windows;
using System.Windows.Controls;

namespace XHelpers
{
	public static class XLogicalTreeHelper
	{
		/*
		 * XLogicalTreeHelper.ProcessNodes() traverses a logical tree (including
		 * the root node) and calls 'callback' method for each visited element.
		 */

		public static void ProcessNodes(FrameworkElement root,
		                                XProcessElementCallback callback)
		{
			// Root is included and the walk is recursive by default.
			ProcessNodes(root, true, callback);
		}

		public static void ProcessNodes(FrameworkElement root, bool processRoot,
		                                XProcessElementCallback callback)
		{
			ProcessNodes(root, processRoot, true, callback);
		}

		public static void ProcessNodes(FrameworkElement root, bool processRoot,
		                                bool recursive,
		                                XProcessElementCallback callback)
		{
			// Children are handled before root, deepest first. For a tree Root → A → B, the
			// callback sees B, then A, then Root.
			ProcessChildren(root, recursive, callback);

			if (processRoot)
				callback.Invoke(root);
		}

		/*
		 * XLogicalTreeHelper.ProcessChildren() traverses a logical tree
		 * (excluding the 'root' node itself) and calls 'callback' method
		 * for each visited element.
		 */

		public static void ProcessChildren(FrameworkElement root,
		                                   XProcessElementCallback callback)
		{
			ProcessChildren(root, true, callback);
		}

		public static void ProcessChildren(FrameworkElement root, bool recursive,
		                                   XProcessElementCallback callback)
		{
			// Logical children that are not FrameworkElements, such as strings or content
			// elements, are skipped together with everything beneath them.
			foreach (object child in LogicalTreeHelper.GetChildren(root))
			{
				FrameworkElement element = child as FrameworkElement;
				if (element != null)
				{
					if (recursive)
						ProcessChildren(element, callback);

					// The callback runs while the parent's children are still being enumerated, so
					// it should not add or remove siblings.
					callback.Invoke(element);
				}
			}
		}

		/*
		 * XLogicalTreeHelper.SetNodeValue() sets a dependency property value
		 * for each element in the logical tree.
		 */

		public static void SetNodeValue(FrameworkElement root,
		                                DependencyProperty property,
		                                object value)
		{
			SetNodeValue(root, true, property, value);
		}

		public static void SetNodeValue(FrameworkElement root, bool processRoot,
		                                DependencyProperty property,
		                                object value)
		{
			SetNodeValue(root, processRoot, true, property, value);
		}

		public static void SetNodeValue(FrameworkElement root, bool processRoot,
		                                bool recursive,
		                                DependencyProperty property,
		                                object value)
		{
			// SetValue sets a local value on every visited element. That value outranks styles and
			// inherited values until it is cleared again with ClearNodeValue.
			ProcessNodes(root, processRoot, recursive, delegate(FrameworkElement element) {
				element.SetValue(property, value);
			});
		}

		/*
		 * XLogicalTreeHelper.SetChildrenValue() sets a dependency property value
		 * for each element in a logical tree excluding the root element.
		 */

		public static void SetChildrenValue(this FrameworkElement root,
		                                    DependencyProperty property,
		                                    object value)
		{
			SetChildrenValue(root, true, property, value);
		}

		public static void SetChildrenValue(this FrameworkElement root, bool recursive,
		                                    DependencyProperty property,
		                                    object value)
		{
			// processRoot is false here, so the root keeps its own value.
			SetNodeValue(root, false, recursive, property, value);
		}

		/*
		 * XLogicalTreeHelper.ClearNodeValue() removes a dependency property
		 * value from each element in the logical tree.
		 */

		public static void ClearNodeValue(FrameworkElement root,
		                                  DependencyProperty property)
		{
			ClearNodeValue(root, true, property);
		}

		public static void ClearNodeValue(FrameworkElement root, bool processRoot,
		                                  DependencyProperty property)
		{
			ClearNodeValue(root, processRoot, true, property);
		}

		public static void ClearNodeValue(FrameworkElement root, bool processRoot,
		                                  bool recursive,
		                                  DependencyProperty property)
		{
			ProcessNodes(root, processRoot, recursive, delegate(FrameworkElement element) {
				// Only the local value is removed, so styled or inherited values apply again.
				element.ClearValue(property);
			});
		}

		/*
		 * XLogicalTreeHelper.ClearChildrenValue() removes a dependency property
		 * value from each element in a logical tree excluding the root element.
		 */

		public static void ClearChildrenValue(this FrameworkElement root,
		                                    DependencyProperty property)
		{
			ClearChildrenValue(root, true, property);
		}

		public static void ClearChildrenValue(this FrameworkElement root, bool recursive,
		                                    DependencyProperty property)
		{
			ClearNodeValue(root, false, recursive, property);
		}

		static XLogicalTreeHelper()
		{
			Library.Access();
		}
	}
}
