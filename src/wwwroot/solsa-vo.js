// Loads a record list into the page's table and runs the create and edit dialogs.
const listForm = document.querySelector('form[data-list]');
const dialog = document.querySelector('dialog');
let modalUrl;

async function loadList() {
    if (!listForm) return;
    const query = new URLSearchParams(new FormData(listForm));
    const rows = await (await fetch(listForm.dataset.list + '?' + query)).json();
    const fields = [...document.querySelectorAll('th[data-field]')].map(th => th.dataset.field);
    const actions = document.querySelector('template').innerHTML;
    const body = document.querySelector('tbody');
    body.replaceChildren();
    for (const row of rows) {
        const tr = body.insertRow();
        for (const field of fields) tr.insertCell().textContent = row[field] ?? '';
        tr.insertCell().innerHTML = actions.replace(/\{(\w+)\}/g, (_, field) => encodeURIComponent(row[field]));
    }
}

listForm?.addEventListener('submit', e => {
    e.preventDefault();
    loadList();
});

document.addEventListener('click', async e => {
    const opener = e.target.closest('[data-modal]');
    if (!opener) return;
    modalUrl = opener.dataset.modal;
    dialog.innerHTML = await (await fetch(modalUrl)).text();
    dialog.showModal();
});

dialog.addEventListener('submit', async e => {
    e.preventDefault();
    const response = await fetch(modalUrl, { method: 'POST', body: new FormData(e.target) });
    if (response.status === 204) {
        dialog.close();
        loadList();
    } else {
        dialog.innerHTML = `<p>${response.status} ${response.statusText}</p>` + await response.text();
    }
});

loadList();
