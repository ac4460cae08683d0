/*
 * Declares twenty serializable focus actions, numbered implicitly from zero in declaration order.
 */
using Microsoft.FSharp.Core;
using Microsoft.FSharp.Reflection;
using System;

namespace ALLATIA
{
    [CompilationMapping(SourceConstructFlags.ObjectType)]
    [Serializable]
    public enum FocusAction
    {
        /// <summary>
        /// Because None is zero, it is the default value of any unset FocusAction.
        /// </summary>
        None,
        Back,
        Next,
        Cancel,
        Title,
        Description,
        ShowPasskey,
        ShowInfo,
        ShowGPGKeys,
        Custom,
        Load,
        ViewNavigation,
        KeyRepositoryFirstTextInput,
        ForceFirstEligible,
        GotoPrevControl,
        ActiveVisualDepth,
        ReactToUserInput,
        KeyboardWithFocusHighlight,
        MainMenuSelectIdentity,
        /// <summary>
        /// Inserting a member shifts the numbers of all members after it.
        /// </summary>
        SelectedCredential,
    }
}
