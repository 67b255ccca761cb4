// Stand-in for the EZ GUI kit's controls and input types (not the kit): IUIObject, IUIListObject, POINTER_INFO,
// EZInputDelegate, AutoSpriteControlBase, UIButton and UITextField. The host presses a control with Tap(), or
// holds it with Press() until Release().
using System.Reflection;
using UnityEngine;

public interface IUIObject {
}

public interface IUIListObject : IUIObject {
}

public struct POINTER_INFO {
	public enum INPUT_EVENT { PRESS, RELEASE, TAP, RELEASE_OFF }

	public INPUT_EVENT evt;
	public IUIObject targetObj;
}

public delegate void EZInputDelegate(ref POINTER_INFO ptr);

public class AutoSpriteControlBase : SpriteRoot, IUIObject {
	// Host-facing: the script and method a tap invokes, as set in the inspector.
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke;

	private EZInputDelegate m_inputDelegate;
	private string m_text = "";

	// A control with a label child shows its text there, as the kit's controls do.
	public string Text {
		get { SpriteText label = gameObject.GetComponentInChildren<SpriteText>(); return label != null ? label.Text : m_text; }
		set { SpriteText label = gameObject.GetComponentInChildren<SpriteText>(); if (label != null) label.Text = value; else m_text = value; }
	}

	public void AddInputDelegate(EZInputDelegate del) {
		m_inputDelegate += del;
	}

	public void RemoveInputDelegate(EZInputDelegate del) {
		m_inputDelegate -= del;
	}

	// Host-facing: a tap on the control. The input delegates see PRESS (the touch going down) and TAP (its release
	// over the control), as the kit reports a tap; then the method to invoke runs.
	public void Tap() {
		if (!acceptsInput)
			return;
		send(POINTER_INFO.INPUT_EVENT.PRESS);
		send(POINTER_INFO.INPUT_EVENT.TAP);
		if (scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(methodToInvoke)) {
			MethodInfo method = findMethod(scriptWithMethodToInvoke.GetType(), methodToInvoke);
			if (method != null)
				method.Invoke(scriptWithMethodToInvoke, BindingFlags.DoNotWrapExceptions, null, null, null);
			else
				Debug.LogError(name + ": no method " + methodToInvoke + " on " + scriptWithMethodToInvoke.GetType().Name);
		}
	}

	// Host-facing: a touch that goes down on the control and stays (the input delegates see PRESS), and its release
	// (RELEASE); the method to invoke runs on a tap only.
	public void Press() {
		if (acceptsInput)
			send(POINTER_INFO.INPUT_EVENT.PRESS);
	}

	public void Release() {
		if (acceptsInput)
			send(POINTER_INFO.INPUT_EVENT.RELEASE);
	}

	private void send(POINTER_INFO.INPUT_EVENT evt) {
		POINTER_INFO ptr = new POINTER_INFO();
		ptr.targetObj = this;
		ptr.evt = evt;
		if (m_inputDelegate != null)
			m_inputDelegate(ref ptr);
	}

	internal virtual bool acceptsInput {
		get { return true; }
	}

	// A parameterless instance method, public or not, declared on the type or a base type.
	private static MethodInfo findMethod(System.Type type, string methodName) {
		for (; type != null; type = type.BaseType) {
			MethodInfo method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
			if (method != null)
				return method;
		}
		return null;
	}
}

public class UIButton : AutoSpriteControlBase {
	public enum CONTROL_STATE { NORMAL, ACTIVE, DISABLED }

	private CONTROL_STATE m_controlState = CONTROL_STATE.NORMAL;

	public void SetControlState(CONTROL_STATE s) {
		m_controlState = s;
	}

	// A disabled button ignores taps.
	internal override bool acceptsInput {
		get { return m_controlState != CONTROL_STATE.DISABLED; }
	}
}

// Its Text is the typed text.
public class UITextField : AutoSpriteControlBase {
}
