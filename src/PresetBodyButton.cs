/*
 * Applies one sprite label to every body part of the linked CharacterGraphics, for example from a
 * button click.
 */
using UnityEngine;

namespace CharacterGenerator
{
    public class PresetBodyButton : MonoBehaviour
    {
        [SerializeField] private CharacterGraphics characterGraphics;

        public void SetAllBodyParts(string label)
        {
            characterGraphics.SwitchAllParts(label);
        }
    }
}
