using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalneNex.Appex
{
    /// <summary>
    /// Form factory: a token (the original TypeDef token of a form class) opens that form.
    /// </summary>
    public static class Interface
    {
        public static Form GetForm(IDictionary<int, Func<Form>> formClass, int token)
        {
            return formClass[token]();
        }
    }
}
