/*
 * Resolves a shared resource by key at XAML load time, delegating the lookup to
 * SharedResources.GetResource.
 */
using System;
using System.Windows.Markup;

namespace AlriDex.Wpf.Controls.Converters
{
    public class ResourceProviderExtension : MarkupExtension
    {
        public string ResourceKey { get; set; }

        public ResourceProviderExtension()
        {
        }

        /// <summary>
        /// Allows the positional XAML form, where the key is given as the first argument.
        /// </summary>
        public ResourceProviderExtension(string resourceKey)
        {
            ResourceKey = resourceKey;
        }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null or empty key fails with ArgumentNullException before any lookup happens.
            if (string.IsNullOrEmpty(ResourceKey))
            {
                throw new ArgumentNullException("ResourceKey");
            }

            return SharedResources.GetResource(ResourceKey);
        }
    }
}
