// The bridge between the Blockly editor page and the desktop program's editor control (BlocklyEditControl, WebView2).
// Blockly.utils.startUp puts the workspace into the page's area and keeps it sized to it; the page reports to the
// host, as JSON messages with an "event": "DOMContentLoaded" once loaded, "ContentChanged" with the workspace's XML
// after each change, "SelectionChanged" with the old and new selected block (id and XML), and "requestCallback" when
// a block asks the host (Blockly.utils.requestCallback): the host answers with the same messageId and its data.
(function () {
    'use strict';

    var host = window.chrome && window.chrome.webview;
    var pendingCallbacks = {};
    var lastMessageId = 0;

    function post(message) {
        if (host) {
            host.postMessage(message);
        }
    }

    function blockXml(workspace, blockId) {
        var block = blockId ? workspace.getBlockById(blockId) : null;
        return block ? Blockly.Xml.domToText(Blockly.Xml.blockToDom(block, true)) : null;
    }

    Blockly.utils.startUp = function (areaId, divId, options) {
        var area = document.getElementById(areaId);
        var div = document.getElementById(divId);
        var workspace = Blockly.inject(div, options);

        var resize = function () {
            var x = 0;
            var y = 0;
            var element = area;
            do {
                x += element.offsetLeft;
                y += element.offsetTop;
                element = element.offsetParent;
            } while (element);
            div.style.left = x + 'px';
            div.style.top = y + 'px';
            div.style.width = area.offsetWidth + 'px';
            div.style.height = area.offsetHeight + 'px';
            Blockly.svgResize(workspace);
        };
        window.addEventListener('resize', resize, false);
        resize();

        workspace.addChangeListener(function (event) {
            if (event.type === Blockly.Events.SELECTED) {
                post({
                    event: 'SelectionChanged',
                    workspaceId: workspace.id,
                    oldElementId: event.oldElementId,
                    oldElement: blockXml(workspace, event.oldElementId),
                    newElementId: event.newElementId,
                    newElement: blockXml(workspace, event.newElementId)
                });
            } else if (!event.isUiEvent) {
                post({
                    event: 'ContentChanged',
                    workspaceId: workspace.id,
                    data: Blockly.Xml.domToText(Blockly.Xml.workspaceToDom(workspace))
                });
            }
        });

        return workspace;
    };

    // Asks the host's callback registered for the action; the promise is kept until the host answers.
    Blockly.utils.requestCallback = function (action, data) {
        return new Promise(function (resolve) {
            var messageId = String(++lastMessageId);
            pendingCallbacks[messageId] = resolve;
            post({ event: 'requestCallback', action: action, data: data, messageId: messageId });
        });
    };

    if (host) {
        host.addEventListener('message', function (message) {
            var answer = typeof message.data === 'string' ? JSON.parse(message.data) : message.data;
            var resolve = pendingCallbacks[answer.messageId];
            if (resolve) {
                delete pendingCallbacks[answer.messageId];
                resolve(answer.data);
            }
        });
    }

    document.addEventListener('DOMContentLoaded', function () {
        post({ event: 'DOMContentLoaded' });
    });
})();
