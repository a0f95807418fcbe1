/*
 * Inserts spaces into the input text as the user types, listening to onValueChanged only while the
 * component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 四位数字自输入间隔空格
/// </summary>
[RequireComponent(typeof(InputFieldU1))]
public class InputContentCtrl : MonoBehaviour
{
    InputFieldU1 inputF;
    InputFieldU1 InputF
    {
        get
        {
            if (inputF == null)
            {
                inputF = this.gameObject.GetComponent<InputFieldU1>();
            }
            return inputF;
        }
    }
    string lastString = string.Empty;
    void OnValueChanged(string str)
    {
        // Runs only when the text grew, so deleting characters never puts spaces back; lastString
        // holds the previous text.
        if (str.Length > lastString.Length)
        {
            string temp = string.Empty;
            for (int i = 0; i < str.Length; i++)
            {
                if (!char.Equals(str[i], ' '))
                {
                    // Indexes count within the current text, which may already hold spaces: typing
                    // "12345" becomes "1234 5", and the space at index 4 is not doubled
                    // afterwards.
                    if (i == 4 || i == 9)
                    {
                        temp += " ";
                    }
                }
                temp += str[i];
            }
            InputF.text = temp;
            InputF.MoveTextEnd(false);
        }
        lastString = InputF.text;
    }

    void OnEnable()
    {
        lastString = InputF.text;
        InputF.onValueChanged.AddListener(OnValueChanged);
    }

    void OnDisable()
    {
        lastString = string.Empty;
        // Removes every listener on the event, not only the one this component added.
        InputF.onValueChanged.RemoveAllListeners();
    }
}
