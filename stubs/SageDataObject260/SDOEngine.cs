// Stand-in for Sage 50's SDO engine (SageDataObject260), which cannot run here: written from the callers in src/.
// It is never registered and refuses every registration.
using System.Runtime.InteropServices;

namespace SageDataObject260
{
    public enum ErrorCode
    {
        sdoNotConnected,
        sdoWrongVersion,
        sdoBadDataPath,
        sdoLogonPassword,
        sdoLogonExclusive,
        sdoLogonNameInUse,
        sdoNotRegistered,
        sdoInvalidKey,
        sdoInvalidValue,
        sdoInvalidUse,
        sdoInvalidType,
        sdoLogonFail
    }

    public class SDOError
    {
        private ErrorCode code;
        private string text = "";

        public ErrorCode Code { get { return code; } }
        public string Text { get { return text; } }

        internal COMException Set(ErrorCode code, string text)
        {
            this.code = code;
            this.text = text;
            return new COMException(text);
        }
    }

    public class SDOEngine
    {
        private readonly SDOError lastError = new SDOError();
        private readonly Workspaces workspaces;

        public SDOEngine()
        {
            workspaces = new Workspaces(this);
        }

        public bool IsRegistered { get { return false; } }
        public SDOError LastError { get { return lastError; } }
        public Workspaces Workspaces { get { return workspaces; } }

        public bool Register(string name, string key, string appId, string company, int version)
        {
            lastError.Set(ErrorCode.sdoNotRegistered, "Registration refused: this stand-in for Sage 50's engine is never registered");
            return false;
        }
    }

    public class Workspaces
    {
        private readonly SDOEngine engine;

        internal Workspaces(SDOEngine engine)
        {
            this.engine = engine;
        }

        public WorkSpace Add(string name)
        {
            // The name is ignored and the workspace is not kept in the collection, unlike Sage's
            // Workspaces, whose Add stores the new workspace under that name.
            return new WorkSpace(engine);
        }
    }
}
