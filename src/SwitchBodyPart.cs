/*
 * Steps a group of body-part categories forward or backward through the character's labels using
 * two buttons. The position wraps around at both ends, and it is reset whenever a full preset is
 * applied.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CharacterGenerator
{
    public class SwitchBodyPart : MonoBehaviour
    {
        [SerializeField] private CharacterGraphics characterGraphics;
        [SerializeField] private string[] categories;

        [SerializeField] private Button nextButton;
        [SerializeField] private Button previousButton;

        private int currentIndex;

        private void Awake()
        {
            nextButton.onClick.AddListener(() => ChangeVariation(+1));
            previousButton.onClick.AddListener(() => ChangeVariation(-1));

            characterGraphics.OnAllPartsSwitched += OnPresetApplied;
        }

        private void ChangeVariation(int delta)
        {
            currentIndex += delta;
            // With 5 labels, index 4 plus 1 wraps to 0 through the remainder. Index 0 minus 1
            // stays -1, because C#'s remainder keeps the sign, so the next line turns it into 4.
            currentIndex %= characterGraphics.labels.Length;
            currentIndex = currentIndex < 0 ? characterGraphics.labels.Length - 1 : currentIndex;
            characterGraphics.SwitchParts(categories, currentIndex);
        }

        private void OnPresetApplied(string label, int labelIndex)
        {
            // Keeps the stepping position aligned with the preset, so the next button press moves
            // on from it.
            currentIndex = labelIndex;
        }
    }
}
