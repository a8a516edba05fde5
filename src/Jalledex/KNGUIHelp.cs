/*
 * Static helpers that wrap NGUI components on a GameObject: each finds one component with
 * GetComponent and then reads or writes a single property or calls one method on it. Most helpers
 * accept a null object or a missing component. In that case setters do nothing and getters return
 * a fallback such as false, 0, -1, null or an empty string. The depth helpers walk the transform
 * hierarchy recursively and add an offset to each panel or widget depth. The sort-order helpers
 * push the panels or sprite renderers under an object to one shared order. Nothing is cached or
 * shared between calls.
 */
using System;
using System.Text;
using UnityEngine;

namespace Jalledex
{
	public class KNGUIHelp
	{
		#region GameObjectInfo

		/// <summary>
		/// Deactivating with SetActive(false) also hides every child. ui_is_visible reads
		/// activeSelf, so it reports this object's own flag even when an inactive parent keeps it
		/// hidden.
		/// </summary>
		public static void ui_set_visible(GameObject gameObject, bool visible)
		{
			if (gameObject != null) {
				gameObject.SetActive (visible);
			}
		}

		public static bool ui_is_visible(GameObject gameObject)
		{
			if (gameObject != null) {
				return gameObject.activeSelf;
			}
			return false;
		}

		/// <summary>
		/// Only objects carrying a UIWidget are resized. The width and height setters below pass
		/// the widget's current other dimension back to SetDimensions, so only one side changes.
		/// </summary>
		public static void ui_set_size(GameObject gameObject, int w, int h)
		{
			if (gameObject == null) {
				return;
			}
			UIWidget widget = gameObject.GetComponent<UIWidget> ();
			if (widget != null) {
				widget.SetDimensions (w, h);
			}
		}

		public static void ui_set_width(GameObject gameObject, int w)
		{
			if (gameObject == null) {
				return;
			}
			UIWidget widget = gameObject.GetComponent<UIWidget> ();
			if (widget != null) {
				widget.SetDimensions (w, widget.height);
			}
		}

		public static void ui_set_height(GameObject gameObject, int h)
		{
			if (gameObject == null) {
				return;
			}
			UIWidget widget = gameObject.GetComponent<UIWidget> ();
			if (widget != null) {
				widget.SetDimensions (widget.width, h);
			}
		}

		/// <summary>
		/// Returns 0 both for a null object and for one without a UIWidget, so a 0 result cannot be
		/// told apart from a zero-width widget; ui_get_height behaves the same.
		/// </summary>
		public static float ui_get_width(GameObject gameObject)
		{
			if (gameObject == null) {
				return 0;
			}
			UIWidget widget = gameObject.GetComponent<UIWidget> ();
			if (widget != null) {
				return widget.width;
			}
			return 0;
		}

		public static float ui_get_height(GameObject gameObject)
		{
			if (gameObject == null) {
				return 0;
			}
			UIWidget widget = gameObject.GetComponent<UIWidget> ();
			if (widget != null) {
				return widget.height;
			}
			return 0;
		}

		/// <summary>
		/// Looks for UIRect rather than UIWidget, so the alpha goes to whichever UIRect-derived
		/// component the object carries, panel or widget.
		/// </summary>
		public static void ui_set_alpha(GameObject gameObject, float alpha)
		{
			if (gameObject == null) {
				return;
			}
			UIRect compRect = gameObject.GetComponent<UIRect> ();
			if (compRect != null) {
				compRect.alpha = alpha;
			}
		}

		#endregion

		#region Label

		public static UILabel label_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UILabel> ();
		}

		public static void label_set_text(GameObject gameObject, string text)
		{
			UILabel label = label_get_comp (gameObject);
			if (label != null) {
				// Any UILocalize on the same object is destroyed before the text is assigned, so
				// that component no longer drives this label's text. Unity's Destroy takes effect
				// at the end of the frame.
				UILocalize local = gameObject.GetComponent<UILocalize> ();
				if (local != null) {
					UnityEngine.Object.Destroy (local);
				}
				label.text = text;
			}
		}

		public static string label_get_text(GameObject gameObject)
		{
			UILabel label = label_get_comp (gameObject);
			if (label != null) {
				return label.text;
			}
			return string.Empty;
		}

		public static void label_set_color(GameObject gameObject, Color color)
		{
			UILabel label = label_get_comp (gameObject);
			if (label != null) {
				label.color = color;
			}
		}

		public static string label_get_url(GameObject gameObject)
		{
			UILabel label = label_get_comp (gameObject);
			if (label != null) {
				// Hit-tests the label at UICamera.lastWorldPosition, the last point NGUI recorded
				// for input. The result is therefore meaningful only when this is called while
				// handling a click or touch on the label.
				return label.GetUrlAtPosition (UICamera.lastWorldPosition);
			}
			return string.Empty;
		}

		#endregion

		#region Button

		public static UIButton button_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UIButton> ();
		}

		public static void button_set_enable(GameObject gameObject, bool flag)
		{
			UIButton button = button_get_comp (gameObject);
			if (button != null) {
				button.isEnabled = flag;
			}
		}

		public static bool button_is_enable(GameObject gameObject)
		{
			UIButton button = button_get_comp (gameObject);
			if (button != null) {
				return button.isEnabled;
			}
			return false;
		}

		public static void button_set_normal_sprite(GameObject gameObject, string name)
		{
			UIButton button = button_get_comp (gameObject);
			if (button != null) {
				button.normalSprite = name;
			}
		}

		public static void button_set_pressed_sprite(GameObject gameObject, string name)
		{
			UIButton button = button_get_comp (gameObject);
			if (button != null) {
				button.pressedSprite = name;
			}
		}

		public static void button_set_hover_sprite(GameObject gameObject, string name)
		{
			UIButton button = button_get_comp (gameObject);
			if (button != null) {
				button.hoverSprite = name;
			}
		}

		public static void button_set_disabled_sprite(GameObject gameObject, string name)
		{
			UIButton button = button_get_comp (gameObject);
			if (button != null) {
				button.disabledSprite = name;
			}
		}

		#endregion

		#region ButtonColor

		/// <summary>
		/// Maps 1 to Normal, 2 to Hover, 3 to Pressed and 4 to Disabled; any other value leaves the
		/// state as it was. The bare object and component tests use Unity's implicit bool
		/// conversion, which is also false for destroyed objects.
		/// </summary>
		public static void buttonColor_set_state(GameObject gameObject, int state)
		{
			if (gameObject) {
				UIButtonColor cmp = gameObject.GetComponent<UIButtonColor> ();
				if (cmp) {
					switch (state) {
					case 1:
						cmp.state = UIButtonColor.State.Normal;
						break;
					case 2:
						cmp.state = UIButtonColor.State.Hover;
						break;
					case 3:
						cmp.state = UIButtonColor.State.Pressed;
						break;
					case 4:
						cmp.state = UIButtonColor.State.Disabled;
						break;
					}
				}
			}
		}

		#endregion

		#region Sprite

		public static UISprite sprite_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UISprite> ();
		}

		public static void sprite_set_image(GameObject gameObject, string path)
		{
			UISprite sprite = sprite_get_comp (gameObject);
			if (sprite != null) {
				sprite.spriteName = path;
			}
		}

		public static void sprite_set_atlas(GameObject gameObject, GameObject atlas, string sprite_path)
		{
			UISprite sprite = sprite_get_comp (gameObject);
			// Both the atlas object and the sprite must exist, or nothing changes. If the atlas
			// object has no UIAtlas, the sprite's atlas becomes null and only the name is kept.
			if (atlas != null && sprite != null) {
				sprite.atlas = atlas.GetComponent<UIAtlas> ();
				sprite.spriteName = sprite_path;
			}
		}

		public static void sprite_enable(GameObject gameObject, bool flag)
		{
			UISprite sprite = sprite_get_comp (gameObject);
			if (sprite != null) {
				sprite.enabled = flag;
			}
		}

		public static void sprite_set_color(GameObject gameObject, Color color)
		{
			UISprite sprite = sprite_get_comp (gameObject);
			if (sprite != null) {
				sprite.color = color;
			}
		}

		#endregion

		#region Texture

		public static UITexture texture_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UITexture> ();
		}

		public static void texture_set_image(GameObject gameObject, string path)
		{
			UITexture texture = texture_get_comp (gameObject);
			if (texture == null) {
				return;
			}
			// A null path clears the texture. Otherwise the asset loaded through
			// KAssertManager.LoadResource is used, and a resource that is not a Texture also ends
			// up as null through the 'as' cast.
			texture.mainTexture = path == null ? null : KAssertManager.LoadResource (path) as Texture;
		}

		public static void texture_set_color(GameObject gameObject, Color color)
		{
			UITexture texture = texture_get_comp (gameObject);
			if (texture == null) {
				return;
			}
			texture.color = color;
		}

		#endregion

		#region Input

		public static UIInput input_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UIInput> ();
		}

		public static void input_set_text(GameObject gameObject, string text)
		{
			UIInput input = input_get_comp (gameObject);
			if (input != null) {
				input.value = text;
			}
		}

		/// <summary>
		/// Every character matching one of the listed code units becomes a single '@'. After the
		/// first half of a two-unit pair, the second half is skipped.
		/// </summary>
		public static string input_get_text(GameObject gameObject)
		{
			UIInput input = input_get_comp (gameObject);
			if (input != null) {
				string str = input.value;
				System.Text.StringBuilder builder = new System.Text.StringBuilder ();
				for (int i = 0; i < str.Length; ++i) {
					char c = str [i];
					if (c == 55356 || c == 55357 || c == 10060 || c == 9749 || c == 9917 || c == 10067 || c == 10024
					    || c == 11088 || c == 9889 || c == 9729 || c == 11093 || c == 9924) {
						if (char.IsHighSurrogate (c)) {
							// The skipped unit is never examined or appended, and a matching high
							// unit at the very end of the string simply ends the loop. Example:
							// "a", a listed high unit, any unit, "b" yields "a@b".
							i++;
						}
						builder.Append ('@');
					} else {
						builder.Append (c);
					}
				}
				return builder.ToString ();
			}
			return string.Empty;
		}

		public static void input_set_char_limit(GameObject gameObject, int number)
		{
			UIInput input = input_get_comp (gameObject);
			if (input != null) {
				input.characterLimit = number;
			}
		}

		#endregion

		#region Slider

		public static UISlider slider_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UISlider> ();
		}

		public static void slider_set_progress(GameObject gameObject, float progress)
		{
			UISlider slider = slider_get_comp (gameObject);
			if (slider != null) {
				slider.value = progress;
			}
		}

		public static float slider_get_progress(GameObject gameObject)
		{
			UISlider slider = slider_get_comp (gameObject);
			if (slider != null) {
				return slider.value;
			}
			// -1 stands for a missing object or slider, so callers can test for it apart from real
			// progress values.
			return -1;
		}

		#endregion

		#region Toggle

		public static UIToggle toggle_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UIToggle> ();
		}

		public static void toggle_set_selected(GameObject gameObject, bool flag)
		{
			UIToggle toggle = toggle_get_comp (gameObject);
			if (toggle != null) {
				toggle.value = flag;
			}
		}

		public static bool toggle_is_selected(GameObject gameObject)
		{
			UIToggle toggle = toggle_get_comp (gameObject);
			if (toggle != null) {
				return toggle.value;
			}
			return false;
		}

		public static void toggle_set_start_state(GameObject gameObject, bool flag)
		{
			UIToggle toggle = toggle_get_comp (gameObject);
			if (toggle != null) {
				// startsActive is the state the toggle takes when it starts, while
				// toggle_set_selected changes its current value immediately.
				toggle.startsActive = flag;
			}
		}

		public static void toggle_set_group(GameObject gameObject, int group)
		{
			UIToggle toggle = toggle_get_comp (gameObject);
			if (toggle != null) {
				// In NGUI, active toggles that share a non-zero group behave as radio buttons, so
				// selecting one clears the others.
				toggle.group = group;
			}
		}

		#endregion

		#region grid

		public static UIGrid grid_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UIGrid> ();
		}

		public static void grid_refresh(GameObject gameObject)
		{
			UIGrid grid = grid_get_comp (gameObject);
			if (grid != null) {
				// Setting repositionNow defers the layout to the grid's next update, whereas
				// grid_reposition lays the children out immediately. Use grid_reposition when
				// child positions are read back in the same frame.
				grid.repositionNow = true;
			}
		}

		public static void grid_reposition(GameObject gameObject)
		{
			UIGrid grid = grid_get_comp (gameObject);
			if (grid != null) {
				grid.Reposition ();
			}
		}

		public static void grid_set_cell_width(GameObject gameObject, float width)
		{
			UIGrid grid = grid_get_comp (gameObject);
			if (grid != null) {
				grid.cellWidth = width;
			}
		}

		public static void grid_set_cell_height(GameObject gameObject, float height)
		{
			UIGrid grid = grid_get_comp (gameObject);
			if (grid != null) {
				grid.cellHeight = height;
			}
		}

		#endregion

		#region table

		public static UITable table_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UITable> ();
		}

		public static void table_refresh(GameObject gameObject)
		{
			UITable table = table_get_comp (gameObject);
			if (table != null) {
				// hideInactive is cleared first so inactive children are still included in the
				// layout. table_reposition does the same but lays out immediately instead of on
				// the next update.
				table.hideInactive = false;
				table.repositionNow = true;
			}
		}

		public static void table_reposition(GameObject gameObject)
		{
			UITable table = table_get_comp (gameObject);
			if (table != null) {
				table.hideInactive = false;
				table.Reposition ();
			}
		}

		#endregion

		#region page

		public static UIPage page_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UIPage> ();
		}

		public static void page_turn_left(GameObject gameObject)
		{
			UIPage comp = page_get_comp (gameObject);
			if (comp != null) {
				comp.LeftPage ();
			}
		}

		public static void page_turn_right(GameObject gameObject)
		{
			UIPage comp = page_get_comp (gameObject);
			if (comp != null) {
				comp.RightPage ();
			}
		}

		public static void page_set_page(GameObject gameObject, int index)
		{
			UIPage comp = page_get_comp (gameObject);
			if (comp != null) {
				comp.SetPage (index);
			}
		}

		public static int page_get_page(GameObject gameObject)
		{
			UIPage comp = page_get_comp (gameObject);
			if (comp != null) {
				return comp.GetPage ();
			}
			return 0;
		}

		public static int page_get_max_page(GameObject gameObject)
		{
			UIPage comp = page_get_comp (gameObject);
			if (comp != null) {
				return comp.GetMaxPage ();
			}
			return 0;
		}

		public static void page_refresh(GameObject gameObject)
		{
			UIPage comp = page_get_comp (gameObject);
			if (comp != null) {
				comp.Refresh ();
			}
		}

		#endregion

		#region ui depth

		public static UIPanel panel_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UIPanel> ();
		}

		public static Transform ngui_help_get_parent(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.transform.parent;
		}

		/// <summary>
		/// Adds depth to the object's UIPanel depth, or to its UIWidget depth when there is no
		/// panel, then recurses into every child. The whole subtree shifts by the same offset and
		/// keeps its relative order. Example: a panel at 3 with a child widget at 2, called with
		/// 10, ends at 13 and 12. The shift is cumulative, so calling it twice adds 20.
		/// </summary>
		public static void reset_ui_depth(GameObject instance, int depth)
		{
			if (instance == null) {
				return;
			}
			UIPanel panel = panel_get_comp (instance);
			if (panel != null) {
				panel.depth += depth;
			} else {
				UIWidget widget = instance.GetComponent<UIWidget> ();
				if (widget != null) {
					widget.depth += depth;
				}
			}
			Transform tran = instance.transform;
			int childCount = tran.childCount;
			for (int i = 0; i < childCount; ++i) {
				GameObject child = tran.GetChild (i).gameObject;
				reset_ui_depth (child, depth);
			}
		}

		/// <summary>
		/// Reads the same field that reset_ui_depth changes: the panel depth if a UIPanel is
		/// present, else the widget depth, else 0.
		/// </summary>
		public static int ui_get_depth(GameObject obj)
		{
			if (obj == null) {
				return 0;
			}
			UIPanel panel = panel_get_comp (obj);
			if (panel != null) {
				return panel.depth;
			} else {
				UIWidget widget = obj.GetComponent<UIWidget> ();
				if (widget != null) {
					return widget.depth;
				}
			}
			return 0;
		}

		/// <summary>
		/// reset gameobject' depth by parent gameobject.
		/// </summary>
		/// <param name="instance">Instance.</param>
		/// <param name="parent">Parent.</param>
		public static void ui_reset_depth_by_parent(GameObject instance, GameObject parent)
		{
			if (parent == null) {
				return;
			}
			// Parent is replaced by the object KUtil.GetPanelParent returns, and that object's
			// UIPanel depth becomes the offset for the instance's whole subtree. Example: with
			// that panel at depth 5, an instance panel at 1 ends at 6.
			parent = KUtil.GetPanelParent (parent);
			if (parent != null) {
				reset_ui_depth (instance, panel_get_comp (parent).depth);
			}
		}

		public static void attach_ui_parent(GameObject instance, GameObject parent)
		{
			if (instance == null) {
				return;
			}
			// A null parent detaches the instance to the scene root. Assigning transform.parent
			// keeps the world transform, so local position and scale are reset afterwards to put
			// the instance at the parent's origin at unit scale.
			instance.transform.parent = parent != null ? parent.transform : null;
			instance.transform.localPosition = Vector3.zero;
			instance.transform.localScale = Vector3.one;
		}

		public static bool is_mouse_over_ui()
		{
			Vector3 pos = Input.mousePosition;
			// True when UICamera.Raycast hits any NGUI collider under the current mouse position.
			// lastHit is read only after a successful raycast.
			GameObject result = UICamera.Raycast (pos) ? UICamera.lastHit.collider.gameObject : null;
			if (result != null) {
				return true;
			}
			return false;
		}

		#endregion

		#region anim

		/// <summary>
		/// Sets sortingOrder on this object's SpriteRenderer, if it has one, and recursively on
		/// every descendant's, so the whole hierarchy shares one order.
		/// </summary>
		public static void ui_set_anim_sort_order(GameObject gameObject, int order)
		{
			SpriteRenderer renderer = gameObject.GetComponent<SpriteRenderer> ();
			if (renderer != null) {
				renderer.sortingOrder = order;
			}
			int childCount = gameObject.transform.childCount;
			for (int i = 0; i < childCount; ++i) {
				ui_set_anim_sort_order (gameObject.transform.GetChild (i).gameObject, order);
			}
		}

		#endregion

		#region scrollview

		public static UIScrollView scrollview_get_comp(GameObject gameObject)
		{
			if (gameObject == null) {
				return null;
			}
			return gameObject.GetComponent<UIScrollView> ();
		}

		public static void scrollview_resposition(GameObject gameObject)
		{
			UIScrollView comp = scrollview_get_comp (gameObject);
			if (comp != null) {
				comp.ResetPosition ();
			}
		}

		public static void scrollview_move_relative(GameObject gameObject, float x, float y)
		{
			UIScrollView comp = scrollview_get_comp (gameObject);
			if (comp != null) {
				comp.MoveRelative (new Vector3 (x, y, 0));
			}
		}

		#endregion

		#region S7 interface

		public static void label_set_colori(GameObject gameObject, uint color)
		{
			// Converts the packed uint colour with KUtil.Int2ARGB and forwards it to the Color
			// overload. The texture and sprite variants below do the same.
			label_set_color (gameObject, KUtil.Int2ARGB (color));
		}

		public static void texture_set_colori(GameObject gameObject, uint color)
		{
			texture_set_color (gameObject, KUtil.Int2ARGB (color));
		}

		public static void sprite_set_colori(GameObject gameObject, uint color)
		{
			sprite_set_color (gameObject, KUtil.Int2ARGB (color));
		}

		public static void ui_set_collider_size(BoxCollider box, float x, float y, float z)
		{
			if (box == null) {
				return;
			}
			box.size = new Vector3 (x, y, z);
		}

		public static void ui_set_max_sort_order(GameObject obj)
		{
			if (obj == null) {
				return;
			}
			// GetComponentsInChildren includes obj itself and, without an includeInactive
			// argument, only active panels. Each of those gets sorting order 10000. Then every
			// panel or widget depth in the subtree is raised by 100000, which adds to current
			// depths, so repeated calls keep raising them.
			UIPanel[] panels = obj.GetComponentsInChildren<UIPanel> ();
			foreach (UIPanel panel in panels) {
				panel.sortingOrder = 10000;
			}
			reset_ui_depth (obj, 100000);
		}

		public static void ui_set_sort_order(GameObject obj, int ordedr)
		{
			if (obj == null) {
				return;
			}
			// Unlike ui_set_max_sort_order, depths are left unchanged and only sortingOrder is
			// assigned.
			UIPanel[] panels = obj.GetComponentsInChildren<UIPanel> ();
			foreach (UIPanel panel in panels) {
				panel.sortingOrder = ordedr;
			}
		}

		public static void ui_set_max_anim_sort_order(GameObject obj)
		{
			if (obj == null) {
				return;
			}
			// Unlike the panel version, this walks SpriteRenderers through ui_set_anim_sort_order
			// and changes no depths.
			ui_set_anim_sort_order (obj, 10000);
		}

		#endregion
	}
}
