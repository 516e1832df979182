// Stand-in for the jQuery validationEngine plugin (no registry serves it): only what the pages
// use. jQuery(container).validationEngine() checks, before a button inside the container posts
// its row, every field of that row marked data-validation-engine="validate[funcCall[FnName]]":
// FnName(field) returning true means the field fails. Then the postback is stopped and the
// field's data-validation-message is shown beside it. Buttons marked formnovalidate (Cancel)
// are not checked.
(function ($) {
    function check(event) {
        var button = event.target;
        if (!/^(BUTTON|INPUT)$/.test(button.tagName) || !/^(button|submit)$/i.test(button.type) || button.hasAttribute('formnovalidate')) return;
        var failed = false;
        $(button).closest('tr').find('[data-validation-engine]').each(function () {
            var field = $(this), rule = /funcCall\[(\w+)\]/.exec(field.attr('data-validation-engine'));
            field.next('.formError').remove();
            if (rule && window[rule[1]] && window[rule[1]](field)) {
                failed = true;
                $('<span class="formError"></span>').text(field.attr('data-validation-message') || '*').insertAfter(field);
            }
        });
        if (failed) {
            event.preventDefault();
            event.stopPropagation();
        }
    }

    $.fn.validationEngine = function () {
        return this.each(function () {
            if (this.validationEngineAttached) return;
            this.validationEngineAttached = true;
            this.addEventListener('click', check, true);
        });
    };
})(jQuery);
