using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class ToggleAttribute : PropertyAttribute
{

    public string propertyName;
    public bool show;

    public ToggleAttribute(string propertyName, bool show)
    {
        this.propertyName = propertyName;
        this.show = show;
    }

}

#if UNITY_EDITOR
[CustomPropertyDrawer(typeof(ToggleAttribute))]
public class ToggleAttributeDrawer : PropertyDrawer
{

    public override float GetPropertyHeight(SerializedProperty property, GUIContent label)
    {
        var atb = (ToggleAttribute)attribute;
        return atb.show ? EditorGUI.GetPropertyHeight(property, label) : -EditorGUIUtility.standardVerticalSpacing;
    }

    public override void OnGUI(Rect position, SerializedProperty property, GUIContent label)
    {
        var atb = (ToggleAttribute)attribute;
        if (atb.show)
        {
            EditorGUI.PropertyField(position, property, label);
        }
    }

}
#endif
