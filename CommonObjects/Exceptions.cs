/*
 * Defines the application's exception types, each derived from ElnolorException and marked
 * serializable. Each builds its user-facing message from its constructor arguments, so callers
 * pass only the facts.
 */
using System;

namespace CommonObjects
{
    /// <summary>
    /// Base of the application's own exceptions; its message is shown to the user.
    /// </summary>
    [Serializable]
    public class ElnolorException : Exception
    {
        public ElnolorException(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    public class EntityNotFoundException : ElnolorException
    {
        /// <summary>
        /// Delegates to the params overload, so entity "Material" with id 5 gives "Material (5) was
        /// not found.". Several keys are joined with ", ", as in "Material (A, 7) was not found.".
        /// </summary>
        public EntityNotFoundException(string entity, int id)
            : this(entity, id.ToString())
        {
        }

        public EntityNotFoundException(string entity, params string[] keys)
            : base(string.Format("{0} ({1}) was not found.", entity, string.Join(", ", keys)))
        {
        }
    }

    [Serializable]
    public class ExistNameException : ElnolorException
    {
        public ExistNameException(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    public class InvalidCodeException : ElnolorException
    {
        /// <summary>
        /// Placeholder {1} takes the code and {0} the entity: "Warehouse" with code "X1" gives "The
        /// code 'X1' of Warehouse is not valid.".
        /// </summary>
        public InvalidCodeException(string entity, string badCode)
            : base(string.Format("The code '{1}' of {0} is not valid.", entity, badCode))
        {
        }
    }

    [Serializable]
    public class CodeLimitionException : ElnolorException
    {
        public CodeLimitionException()
            : base("The last code has been reached; no more codes can be generated.")
        {
        }
    }

    [Serializable]
    public class AccessIsDeniedException : ElnolorException
    {
        public AccessIsDeniedException()
            : base("Access is denied.")
        {
        }
    }

    [Serializable]
    public class InvalidStateException : ElnolorException
    {
        /// <summary>
        /// Action "commit" with state "Closed" gives "Cannot commit in the state Closed.".
        /// </summary>
        public InvalidStateException(string action, string state)
            : base(string.Format("Cannot {0} in the state {1}.", action, state))
        {
        }
    }
}
