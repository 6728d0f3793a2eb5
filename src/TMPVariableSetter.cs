/*
 * Fills placeholders in a TextMeshProUGUI text with the current values of bound atom variables,
 * every frame. The text present at Awake is kept as a template, and each binding replaces every
 * {key} in it with its variable's value. Because of this, text written into the field elsewhere is
 * overwritten on the next Update.
 */
using System;
using UnityAtoms;
using UnityEngine;
using TMPro;

public class TMPVariableSetter : MonoBehaviour
{
    [Serializable]
    public struct TMPVariableBind
    {
        public AtomBaseVariable variable;
        public IDisposable Disposable { get => disposable; }
        [SerializeField]
        private string key;
        private IDisposable disposable;

        /// <summary>
        /// For example, the key Score gives {Score}.
        /// </summary>
        public string FormattedKey => "{" + key + "}";

        internal void Store(IDisposable disposable)
        {
            this.disposable = disposable;
        }

        internal void Dispose()
        {
            this.disposable?.Dispose();
        }
    }
    
    [SerializeField]
    private TMPVariableBind[] boundVariables = null;
    
    private string initialText;
    private TMPro.TextMeshProUGUI textField;

    private string DebugText => TestTranslate();

    private string TestTranslate()
    {
        Initialize();
        if (textField == null)
            return "no TextMeshProUGUI Component found";
        return Translate(textField.text);
    }

    private void Awake()
    {
        Initialize();
    }

    private void Initialize()
    {
        textField = GetComponent<TextMeshProUGUI>();
        initialText = textField.text;
    }

    private string Translate(string original)
    {
        if (this.boundVariables == null)
            return original;
        string newString = original;
        foreach (var bind in this.boundVariables)
        {
            // Bindings without a variable are skipped, so their placeholder stays visible.
            if (bind.variable == null)
                continue;
            newString = newString.Replace(bind.FormattedKey, bind.variable.BaseValue.ToString());
        }
        return newString;
    }

    private void Update()
    {
        // Rebuilding from initialText, not the current text, lets a placeholder update each time
        // its value changes.
        textField.text = Translate(initialText);
    }
}
