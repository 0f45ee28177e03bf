Type.registerNamespace('ChurnedAjaxToolkit');

ChurnedAjaxToolkit.TextEditBehavior = function (element) {
  ChurnedAjaxToolkit.TextEditBehavior.initializeBase(this, [element]);
  this.ActivationMode = 1;
  this.TextboxCssClass = this.LabelCssClass = this.LabelHoverCssClass = '';
  this.TextboxTooltipText = this.LabelTooltipText = this.BlankText = '';
  this.MinTextboxWidth = this.MinTextboxHeight = this.HoverActivationDelay = 0;
  this.MaxTextboxWidth = this.MaxTextboxHeight = 2147483647;
  this.ResizeTextboxWidth = this.ResizeTextboxHeight = true;
};

ChurnedAjaxToolkit.TextEditBehavior.prototype = {
  initialize: function () {
    ChurnedAjaxToolkit.TextEditBehavior.callBaseMethod(this, 'initialize');
    var textbox = this.get_element(), label = this._label = document.createElement('span'), on = this._onLabel;
    label.className = 'textEditLabel ' + this.LabelCssClass;
    label.title = this.LabelTooltipText;
    Sys.UI.DomElement.addCssClass(textbox, this.TextboxCssClass);
    if (this.TextboxTooltipText) textbox.title = this.TextboxTooltipText;
    textbox.parentNode.insertBefore(label, textbox);
    this._onBlur = Function.createDelegate(this, this._onBlur);
    $addHandlers(label, { click: on, dblclick: on, mouseover: on, mouseout: on }, this);
    $addHandler(textbox, 'blur', this._onBlur);
    this._onBlur();
  },

  dispose: function () {
    if (this._label) {
      window.clearTimeout(this._timer);
      $clearHandlers(this._label);
      $removeHandler(this.get_element(), 'blur', this._onBlur);
      this._label.parentNode.removeChild(this._label);
      this._label = null;
      this.get_element().style.display = '';
    }
    ChurnedAjaxToolkit.TextEditBehavior.callBaseMethod(this, 'dispose');
  },

  add_clientEdited: function (handler) {
    this.get_events().addHandler('clientEdited', handler);
  },

  remove_clientEdited: function (handler) {
    this.get_events().removeHandler('clientEdited', handler);
  },

  _onLabel: function (e) {
    var mode = this.ActivationMode, over = e.type == 'mouseover';
    if (over || e.type == 'mouseout') {
      Sys.UI.DomElement[over ? 'addCssClass' : 'removeCssClass'](this._label, this.LabelHoverCssClass);
      window.clearTimeout(this._timer);
      if (over && mode == 0) this._timer = window.setTimeout(Function.createDelegate(this, this._open), this.HoverActivationDelay);
    } else if (e.type == (mode == 1 ? 'click' : mode == 2 && 'dblclick')) {
      this._open();
    }
  },

  _open: function () {
    var textbox = this.get_element(), label = this._label, fit = function (size, min, max) {
      return Math.min(Math.max(size, min), max) + 'px';
    };
    if (this.ResizeTextboxWidth) textbox.style.width = fit(label.offsetWidth, this.MinTextboxWidth, this.MaxTextboxWidth);
    if (this.ResizeTextboxHeight) textbox.style.height = fit(label.offsetHeight, this.MinTextboxHeight, this.MaxTextboxHeight);
    label.style.display = 'none';
    textbox.style.display = '';
    textbox.focus();
  },

  _onBlur: function () {
    var textbox = this.get_element(), text = textbox.value, edited = this.get_events().getHandler('clientEdited');
    Sys.UI.DomElement.removeCssClass(this._label, this.LabelHoverCssClass);
    this._label.style.display = '';
    this._label.textContent = text || this.BlankText;
    textbox.style.display = 'none';
    if (this._text != null && text != this._text && edited) edited(this, Sys.EventArgs.Empty);
    this._text = text;
  }
};

ChurnedAjaxToolkit.TextEditBehavior.registerClass('ChurnedAjaxToolkit.TextEditBehavior', Sys.UI.Behavior);
