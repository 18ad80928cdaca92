// Toast: short messages in the page's top right corner, e.g. Toast.success('Saved', { duration: 4000 }).
const Toast = (() => {
    function show(kind, message, options) {
        const box = document.createElement('div');
        box.className = `alert alert-${kind} position-fixed top-0 end-0 m-3 shadow`;
        box.style.zIndex = 1080;
        box.textContent = message;
        document.body.appendChild(box);
        setTimeout(() => box.remove(), (options && options.duration) || 3000);
    }
    return {
        success: (message, options) => show('success', message, options),
        warning: (message, options) => show('warning', message, options),
        error: (message, options) => show('danger', message, options)
    };
})();
