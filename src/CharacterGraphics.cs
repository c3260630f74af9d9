/*
 * Keeps a set of sprite resolvers in step so that a whole character, or just a group of body
 * parts, can swap to one sprite library label. Start reads the label list from the first
 * resolver's category, indexes the resolvers by category, then applies the first label to every
 * part. Whole-character switches are announced through OnAllPartsSwitched with the label and its
 * position in that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Experimental.U2D.Animation;

namespace CharacterGenerator
{
    public class CharacterGraphics : MonoBehaviour
    {
        /// <summary>
        /// These are the label names of the first resolver's category. The indices used by
        /// SwitchParts(int) and OnAllPartsSwitched follow this order, so every category is expected
        /// to share it.
        /// </summary>
        [NonSerialized] public string[] labels;
        [SerializeField] private SpriteResolver[] spriteResolvers;

        public Action<string, int> OnAllPartsSwitched;

        private Dictionary<string, SpriteResolver> spriteResolverByCategory;

        public void SwitchParts(string[] categories, string label)
        {
            foreach (string category in categories)
            {
                // The dictionary indexer throws if a category has no resolver registered.
                SpriteResolver spriteResolver = spriteResolverByCategory[category];
                spriteResolver.SetCategoryAndLabel(category, label);
            }
        }


        public void SwitchParts(string[] categories, int labelIndex)
        {
            SwitchParts(categories, labels[labelIndex]);
        }

        public void SwitchAllParts(string label)
        {
            var categories = spriteResolverByCategory.Keys.ToArray();

            SwitchParts(categories, label);

            // Array.IndexOf gives -1 when the label is not among those read at start.
            OnAllPartsSwitched?.Invoke(label, Array.IndexOf(labels, label));
        }

        private void Start()
        {
            InitializeLabels();

            // This must run before SwitchAllParts, which takes its categories from this
            // dictionary.
            InitializeResolverCategories();

            SwitchAllParts(labels[0]);
        }

        private void InitializeResolverCategories()
        {
            spriteResolverByCategory = new Dictionary<string, SpriteResolver>();

            foreach (SpriteResolver spriteResolver in spriteResolvers)
            {
                // When two resolvers share a category, the later one in the array replaces the
                // earlier one.
                spriteResolverByCategory[spriteResolver.GetCategory()] = spriteResolver;
            }
        }

        private void InitializeLabels()
        {
            SpriteResolver spriteResolver = spriteResolvers[0];
            SpriteLibraryAsset spriteLibraryAsset = spriteResolver.spriteLibrary.spriteLibraryAsset;
            string category = spriteResolver.GetCategory();
            labels = spriteLibraryAsset.GetCategoryLabelNames(category).ToArray();
        }
    }
}
