// Stand-in for the Unity engine: immediate-mode GUI (rects from the top-left). Every draw of a frame
// is kept; a control acts on the mouse release that lies in its rect.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class GUIStyleState {
		public Texture2D background;
	}

	public class GUIStyle {
		public GUIStyleState normal = new GUIStyleState(), active = new GUIStyleState();
	}

	public class GUISkin : Object {
		public GUIStyle button = new GUIStyle();
	}

	public enum EventType { MouseDown, MouseUp, Repaint }

	// The event OnGUI runs for: the host runs OnGUI once a frame, for that frame's mouse event if any.
	public class Event {
		public static Event current;
		public EventType type;
	}

	// One thing drawn in the last frame; angle is the GUI matrix's rotation when it was drawn.
	public class Draw {
		public string kind, text;
		public Rect rect;
		public float angle;

		public override string ToString() {
			return kind + " " + rect + " \"" + text + "\"" + (angle != 0 ? " rotated " + angle.ToString("0.##") : "");
		}
	}

	public static class GUI {
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		internal static Rect area;

		// A rect inside the current GUILayout area, on the screen.
		static Rect OnScreen(Rect rect) { return new Rect(rect.x + area.x, rect.y + area.y, rect.width, rect.height); }

		internal static void Add(string kind, Rect rect, string text) {
			double angle = (Math.Atan2(matrix[1, 0], matrix[0, 0]) * 180 / Math.PI + 360) % 360;
			Engine.draws.Add(new Draw { kind = kind, rect = OnScreen(rect), text = text, angle = (float)Math.Round(angle, 2) });
		}

		internal static bool Released(Rect rect) {
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonUp(0) && OnScreen(rect).Contains(new Vector2(m.x, Screen.height - m.y));
		}

		public static void Label(Rect position, string text) { Add("label", position, text); }
		public static void DrawTexture(Rect position, Texture image) { Add("texture", position, image == null ? "" : image.name); }

		public static bool Button(Rect position, string text) {
			Add("button", position, text);
			return Released(position);
		}

		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue) {
			if (Released(position)) {
				float picked = leftValue + (Input.mousePosition.x - area.x - position.x) / position.width * (rightValue - leftValue);
				value = Math.Max(leftValue, Math.Min(rightValue - size, picked));
			}
			Add("scrollbar", position, value.ToString("0.##"));
			return value;
		}
	}

	public static class GUIUtility {
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) {
			Vector3 p = new Vector3(pivotPoint.x, pivotPoint.y, 0);
			GUI.matrix = Matrix4x4.TRS(p, Quaternion.identity, Vector3.one) * Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0, 0, angle), Vector3.one)
				* Matrix4x4.TRS(-p, Quaternion.identity, Vector3.one) * GUI.matrix;
		}
	}

	public static class GUILayout {
		const float CellHeight = 30;

		public static void BeginArea(Rect screenRect) { GUI.area = screenRect; }
		public static void EndArea() { GUI.area = new Rect(); }

		// Cells are stacked from the top of the area, xCount to a row.
		public static int SelectionGrid(int selected, string[] texts, int xCount, string style) {
			float width = GUI.area.width / xCount;
			for (int i = 0; i < texts.Length; i++) {
				Rect cell = new Rect(i % xCount * width, i / xCount * CellHeight, width, CellHeight);
				if (GUI.Released(cell)) selected = i;
			}
			for (int i = 0; i < texts.Length; i++) {
				GUI.Add("toggle", new Rect(i % xCount * width, i / xCount * CellHeight, width, CellHeight), (i == selected ? "(*) " : "( ) ") + texts[i]);
			}
			return selected;
		}
	}
}
